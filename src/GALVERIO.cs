using System;
using System.Runtime.InteropServices;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp.Authenticators;
using CYRONIX_B2B_FESEMPLIF;
using System.Diagnostics.Eventing.Reader;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GALVERIO
{
    //interfaccia dei metodi da poter richiamare dall'esterno
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BWS
    {
        #region PROPRIETA DI CONFIGURAZIONE
        //username passata dall'applicazione
        string Username { get; set; }
        string Password { get; set; }
        string ConfigXML { get; set; }
        string AgyoId { get; set; }
        string ApplicationVersion { get; set; }
        bool WriteRequest { get; set; }
        bool WriteResponse { get; set; }
        string UploadFileCategory { set; }
        string TaxRegion { get; set; }
        int LoginRetry { get; set; }
        int LoginDelay { get; set; }

        #endregion

        #region METODI
        /// <summary>
        /// Metodo di autenticazione ai ws b2b;
        /// attraverso i metodi di proprieta, vengono passate username e password
        /// </summary>
        /// <param name="versioneservizio">Versione servizio</param>
        /// <param name="token">Token di sicurezza da utilizzare per le chiamate successive</param>
        void Login(ref string versioneservizio, ref string token, ref string error);

        /// <summary>
        /// Restituisce l'AgyoID legato
        /// ad un codice agyo passato tra i parametri
        /// </summary>
        void getAgyoID(string AziendaId, ref string AgyoID, ref string error);
        /// <summary>
        /// Questo metodo effettua un controllo su tutte le aziende che possono gestire
        /// fatture elettroniche e ricevute attraverso la piattaforma B2B
        /// e restituisce una collezione di tutte le aziende accreditate su B2B
        /// </summary>
        /// <param name="ElencoAziende">Collezione di tutte le aziende accreditate su B2B</param>
        void AziendeList(DateTime DataUltimoAggiornamento, ref string[] AziendeID, ref MGCLS_COLLECTIONS ElencoAziende, ref string error);

        /// <summary>
        /// Upload del file e relativi parametri sulla piattaforma B2B
        /// </summary>
        /// <param name="FilePath">Percorso del file sorgente</param>
        /// <param name="FileName">Nome del file sorgente</param>
        /// <param name="FileType">XML, PDF, P7M, ....</param>
        /// <param name="strSender">Id in B2B del mittente (impresa proprietaria dei documenti generati da questa library)</param>
        /// <param name="strRecipient">Id in B2B del destinatario ( alias del cliente contenuto nei documenti)</param>
        /// <param name="DataDoc">Data presa dalla testata del documento generato</param>
        /// <param name="DataReg">Data di registrazione del documento</param>
        /// <param name="AnnoEsercizio">Anno di esercizio del documento da inviare</param>
        /// <param name="NumDoc">Numerazione del documento da ricercare sulla piattaforma</param>
        /// <param name="DocHubId">Restituisce il codice identificativo del documento caricato</param>
        /// <param name="PDFPath">Se viene passato questo parametro verrà allegato</param>
        /// <param name="PDFNome">Nome del file PDF da allegare</param>
        /// <param name="EmailCortesia">Indirizzo mail al quale verrà mandato il link con i documenti</param>
        void UploadFile(string Flow, string FilePath, string FileName,
                                string FileType, string strSender, string strRecipient, DateTime DataDoc,
                                DateTime DataReg, string AnnoEsercizio, string NumDoc, string strPecSubject,
                                string strPecBody, short AutoCCT, string HubIdRetry, ref string DocHubId, ref string error,
                                string PDFPath, string PDFNome, string EmailCortesia);

        void UploadFileCSV(string FilePath, string FileName, string strSender, ref string DocHubId, ref string error);

        /// <summary>
        /// Restituisce una stringa di stato del file passato come parametro
        /// </summary>
        /// <param name="DocHubId">Hub Id univoco di un documento presente su B2B</param>
        /// <param name="HubTimeStamp">restituisce la data e l'orario di inserimento</param>
        /// <param name="HubDescription">Restituisce la descrizione associata all'hubstatus name</param>
        /// <param name="HubStatusName">Restituisce il codice che identifica lo stato interno al sistema</param>
        /// <param name="ExtTimeStamp">Restituisce la data e l'orario dell'aggiornamento dello stato esterno</param>
        /// <param name="ExtStatusName">Restituisce il codice che identifica lo stato esterno</param>
        /// <param name="ExtId">Codice di identificazione da parte della piattaforma Sdi</param>
        void FileStatus(string DocHubId, ref string HubTimeStamp, ref string HubDescription, ref string HubStatusName,
                                                ref string ExtTimeStamp, ref string ExtId, ref string ExtStatusName, ref string ExtDescription, ref string error);

        void RetrieveMessages(string DocHubId, ref MGCLS_COLLECTIONS ElencoMessaggi, ref string error);

        /// <summary>
        /// Restituisce la lista dei documenti in base all'HubID (id del sistema B2B) ricevuto come parametro
        /// </summary>
        void ListFiles(string RecipientId, string StatusName, ref MGCLS_COLLECTIONS ElencoDocumenti, ref string error);

        /// <summary>
        /// Esegue il download dei documenti facendo una POST delle liste di HUB_ID degli identificativi documento;
        /// Effettua il download dei risultati e li inserisce nel percorso indicato
        /// </summary>
        void DownloadFiles(ref string[] ElencoId, string DownloadPath, ref MGCLS_COLLECTIONS ElencoDocumenti,
                            ref MGCLS_COLLECTIONS ElencoDocumentiErrori, ref string error, ref string[] FileNames);

        /// <summary>
        /// Restituisce il dettaglio di un documento - metodo disponibile per tutte le tipologie di documenti testati che ci sono attualmente in b2
        /// </summary>
        void StatusDetail(string DocHubId,
                                        ref MGCLS_B2BDOCUMENTO Documento,
                                        ref string ExtFileName,
                                        ref int ExtFileId,
                                        ref MGCLS_COLLECTIONS ElencoDocumenti,
                                        ref string error);

        /// <summary>
        /// Da invocare dopo aver effettuato il download dei file associati agli identificativi;
        /// Effettua update degli ext status name in AUTHORIZING_UPLOAD_FOR_OTHER_RECIPIENT
        /// </summary>
        void ConfirmDownload(ref string[] ElencoId, ref string error);

        /// <summary>
        /// Accetta il file di tipo fattura passiva; aggiorna ExtStatusName a ACCEPTED_RESPONSE_UPLOADED
        /// </summary>
        void AcceptFile(ref string[] ElencoId, ref string error);

        /// <summary>
        /// Rigetta la fattura passiva creando un APERAK da inviare allo sportello.
        /// La motivazione fa riferimento a questa codifica:
        /// https://msdn.microsoft.com/en-EN/library/738d0e0d-4840-46db-9ca5-beeec5d67f42#StatusCodes
        /// aggiorna ExtStatusName a REJECTED_RESPONSE_UPLOADED
        /// </summary>
        void RejectFile(ref string[] ElencoId, string motivazione, ref string error);

        /// <summary>
        /// Invia il cct ad una fattura di acquisto in caso d'errore oppure a vuoto la dara come non ricevuta
        /// </summary>
        void send_CCT_UPLOAD(string HubId, string NumDoc, DateTime DataReg, string AnnoEsercizio, ref string error);

        /// <summary>
        /// Metodo richiamato dallo uscita da ciclo per evitare che il webservice
        /// resti in stato attivo e non rilasci i dettagli connessi 
        /// alla chiamata del webservice login
        /// </summary>
        void Terminate();

        /// <summary>
        /// Ci restituisce la lista di tutte le modifiche fatte in un determinato arco temporale
        /// Potremo andare ad effettuare chiamate con time stamp differenti
        /// Ci restituisce una matrice di tutti gli id
        /// </summary>
        void ListChangesFrom(bool cicloAttivo, string recipientId, ref DateTime DataUltimoAggiornamento, ref string[] ElencoHubId,
                                            ref int NumFileModificati, ref MGCLS_COLLECTIONS ElencoDocumenti, ref MGCLS_COLLECTIONS ElencoDocumentiErrori, ref string error);

        /// <summary>
        /// Effettua una ricerca del documento caricato
        /// in b2b in base al numdoc + data
        /// e ritorna il json con le informazioni dei dettagli
        /// </summary>
        void ListFilesFromNumDoc(string SenderId, string RecipientId, string NumDoc, bool cicloAttivo,
                                                      string invoiceDate, ref MGCLS_COLLECTIONS ElencoDocumenti, ref string error);

        /// <summary>
        /// Verifica se una determinata azienda sia registrata
        /// al sistema b2b e riceva documenti elettronici
        /// verifica su tutti i documenti emessi
        /// </summary>
        /// <param name="recipientId"></param>
        /// <param name="Active"></param>
        /// <param name="Passive"></param>
        /// <param name="Rejected"></param>
        /// <param name="DataUltimoAggiornamentoAttive"></param>
        /// <param name="DataUltimoAggiornamentoPassive"></param>
        /// <param name="DataUltimoAggiornamentoRespinte"></param>
        /// <param name="error"></param>
        void CompanyOverview(string recipientId, ref bool Active, ref bool Passive, ref bool Rejected,
                                                ref DateTime DataUltimoAggiornamentoAttive, ref DateTime DataUltimoAggiornamentoPassive,
                                                ref DateTime DataUltimoAggiornamentoRespinte, ref string error);

        void ListReceipts(string fOwnerId, DateTime fDataInizio, ref MGCLS_COLLECTIONS ElencoCorrispettivi, ref string error);

        void ReceiptDownload(string fHubId, ref string xmlScontrino, ref string error);
        #endregion
    }

    //classe che esegue i metodi dell'interfaccia richiamando i ws REST dell'hub B2B
    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BWS : _ICLS_B2BWS
    {
        //stato esterno di un documento respinto dal destinatario
        private const string RESPINTO = "REJECTED_RESPONSE_UPLOADED";
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private string username = "";
        private string password = "";
        private string configxml = "";
        private string agyoid = "";
        private string applicationversion = "";
        private bool writerequest = false;
        private bool writeresponse = false;
        private string uploadfilecategory = "";
        private string taxregion = "";
        private int loginretry = 1;
        private int logindelay = 1000;
        private string accesstoken = "";

        #region PROPRIETA DI CONFIGURAZIONE
        public string Username { get { return username; } set { username = value; } }

        public string Password { get { return password; } set { password = value; } }

        //XML con l'indirizzo base dei ws: <B2BWS><BaseUrl>...</BaseUrl></B2BWS>
        public string ConfigXML { get { return configxml; } set { configxml = value; } }

        public string AgyoId { get { return agyoid; } set { agyoid = value; } }

        public string ApplicationVersion { get { return applicationversion; } set { applicationversion = value; } }

        public bool WriteRequest { get { return writerequest; } set { writerequest = value; } }

        public bool WriteResponse { get { return writeresponse; } set { writeresponse = value; } }

        public string UploadFileCategory { set { uploadfilecategory = value; } }

        public string TaxRegion { get { return taxregion; } set { taxregion = value; } }

        //numero di tentativi di login
        public int LoginRetry { get { return loginretry; } set { loginretry = value; } }

        //attesa in millisecondi tra un tentativo di login e il successivo
        public int LoginDelay { get { return logindelay; } set { logindelay = value; } }
        #endregion

        #region METODI
        public void Login(ref string versioneservizio, ref string token, ref string error)
        {
            accesstoken = token = "";
            int tentativo = 0;
            JObject risposta;
            do
            {
                if (tentativo > 0) System.Threading.Thread.Sleep(logindelay);
                error = "";
                risposta = Send(nameof(Login), Method.POST, "auth/login", new { id = username, secret = password }, ref error, r => JObject.Parse(r.Content));
            } while (risposta == null && ++tentativo < loginretry);
            if (risposta == null) return;
            accesstoken = token = (string)risposta["token"];
            versioneservizio = (string)risposta["version"];
        }

        public void getAgyoID(string AziendaId, ref string AgyoID, ref string error)
        {
            AgyoID = "";
            foreach (string campo in new[] { "taxId", "vatNumber" })
            {
                Company[] aziende = Companies(nameof(getAgyoID), ref error, campo, AziendaId, "taxRegion", taxregion);
                if (aziende == null) return;
                if (aziende.Length > 0) { AgyoID = aziende[0].id; return; }
            }
            error = "Azienda " + AziendaId + " non trovata su B2B";
        }

        public void AziendeList(DateTime DataUltimoAggiornamento, ref string[] AziendeID, ref MGCLS_COLLECTIONS ElencoAziende, ref string error)
        {
            Company[] aziende = Companies(nameof(AziendeList), ref error, "modifiedSince", ToUnix(DataUltimoAggiornamento).ToString());
            if (aziende == null) return;
            ElencoAziende = new MGCLS_COLLECTIONS();
            //un ufficio e' un'azienda il cui parentId e' l'id della sua azienda
            Company[] sedi = aziende.Where(a => a.parentId == null).ToArray();
            foreach (Company c in sedi)
            {
                Address2 sede = Sede(c);
                MGCLS_B2BAZIENDA azienda = new MGCLS_B2BAZIENDA
                {
                    PartitaIva = c.identifier.vatNumber, CodiceFiscale = c.identifier.taxId, RagioneSociale = c.details.description,
                    Tipologia = c.details.classifier, Azienda_DataUltimaModifica = FromUnix(c.status.modifiedAt),
                    Azienda_Sede_Indirizzo = Indirizzo(sede), Azienda_Sede_Citta = sede.city, Azienda_Sede_Nazione = sede.country,
                    Azienda_Sede_Provincia = sede.province, Azienda_Sede_Cap = sede.zipCode, Azienda_Uffici = new MGCLS_COLLECTIONS()
                };
                foreach (Company u in aziende.Where(a => a.parentId == c.id))
                {
                    Address2 sedeufficio = Sede(u);
                    azienda.Azienda_Uffici.Add(new MGCLS_B2BUFFICIO
                    {
                        IDUfficio = u.id, Descrizione = u.details.description, IDAzienda = u.parentId,
                        DataUltimaModifica = FromUnix(u.status.modifiedAt), Sede_Indirizzo = Indirizzo(sedeufficio),
                        Sede_Citta = sedeufficio.city, Sede_Nazione = sedeufficio.country, Sede_Provincia = sedeufficio.province,
                        Sede_Cap = sedeufficio.zipCode, Active = u.status.active, Deleted = u.status.deleted
                    });
                }
                ElencoAziende.Add(azienda);
            }
            AziendeID = sedi.Select(a => a.id).ToArray();
        }

        public void UploadFile(string Flow, string FilePath, string FileName,
                                string FileType, string strSender, string strRecipient, DateTime DataDoc,
                                DateTime DataReg, string AnnoEsercizio, string NumDoc, string strPecSubject,
                                string strPecBody, short AutoCCT, string HubIdRetry, ref string DocHubId, ref string error,
                                string PDFPath, string PDFNome, string EmailCortesia)
        {
            DocHubId = "";
            InvoicesUpload upload = new InvoicesUpload
            {
                flowType = Flow, fileName = FileName, senderId = strSender, recipientId = strRecipient, transmitterId = agyoid,
                category = uploadfilecategory, hubId = string.IsNullOrEmpty(HubIdRetry) ? null : HubIdRetry,
                content = Base64(FilePath, FileName, ref error),
                extraData = new Extradata
                {
                    cctAutoUpload = AutoCCT == 1 ? "true" : "false", fatturaEmessaPeriodoImposta = AnnoEsercizio,
                    fatturaEmessaDataEmissione = DataDoc.ToString("yyyy-MM-dd"), email = string.IsNullOrEmpty(EmailCortesia) ? null : EmailCortesia
                }
            };
            if (upload.content == null) return;
            if (!string.IsNullOrEmpty(PDFPath))
            {
                upload.attachments = new[] { new Attachments { fileName = PDFNome, content = Base64(PDFPath, PDFNome, ref error) } };
                if (upload.attachments[0].content == null) return;
            }
            DocHubId = Upload(nameof(UploadFile), upload, ref error);
        }

        public void UploadFileCSV(string FilePath, string FileName, string strSender, ref string DocHubId, ref string error)
        {
            DocHubId = "";
            InvoicesUploadCSV upload = new InvoicesUploadCSV
            {
                senderId = strSender, transmitterId = agyoid, fileName = FileName, category = uploadfilecategory,
                content = Base64(FilePath, FileName, ref error), extraData = new ExtradatasCSV { aziendaDiRiferimento = strSender }
            };
            if (upload.content != null) DocHubId = Upload(nameof(UploadFileCSV), upload, ref error);
        }

        public void FileStatus(string DocHubId, ref string HubTimeStamp, ref string HubDescription, ref string HubStatusName,
                                                ref string ExtTimeStamp, ref string ExtId, ref string ExtStatusName, ref string ExtDescription, ref string error)
        {
            JObject dettaglio = Detail(nameof(FileStatus), DocHubId, ref error);
            if (dettaglio == null) return;
            InvoicesDetailDto d = dettaglio.ToObject<InvoicesDetailDto>();
            HubTimeStamp = Testo(d.currentStatus.timestamp);
            HubDescription = d.currentStatus.description;
            HubStatusName = d.currentStatus.name;
            SDI ext = d.status.SDI.LastOrDefault(s => s.current);
            if (ext == null) return;
            ExtTimeStamp = Testo(ext.timestamp);
            ExtId = ext.statusId;
            ExtStatusName = ext.name;
            ExtDescription = ext.code;
        }

        public void RetrieveMessages(string DocHubId, ref MGCLS_COLLECTIONS ElencoMessaggi, ref string error)
        {
            JObject dettaglio = Detail(nameof(RetrieveMessages), DocHubId, ref error);
            if (dettaglio == null) return;
            ElencoMessaggi = new MGCLS_COLLECTIONS();
            foreach (Message m in dettaglio.ToObject<InvoicesDetailDto>().messages)
            {
                byte[] contenuto = Send(nameof(RetrieveMessages), Method.GET, "invoices/" + DocHubId + "/messages/" + m.notificationId, null, ref error, r => r.RawBytes);
                if (contenuto == null) return;
                ElencoMessaggi.Add(new MGCLS_B2BMESSAGE
                {
                    HubId = DocHubId, Id = m.notificationId, IdSdi = m.sdiId, Name = m.sdiType, FileName = m.name, Description = m.description,
                    Type = m.type, TimeStamp = m.timestamp, Size = m.size, Content = contenuto
                });
            }
        }

        public void ListFiles(string RecipientId, string StatusName, ref MGCLS_COLLECTIONS ElencoDocumenti, ref string error)
        {
            List<Invoice> elenco = ListInvoices(nameof(ListFiles), ref error, "recipientId", RecipientId, "currentStatusName", StatusName);
            if (elenco != null) ElencoDocumenti = Documenti(elenco);
        }

        public void DownloadFiles(ref string[] ElencoId, string DownloadPath, ref MGCLS_COLLECTIONS ElencoDocumenti,
                            ref MGCLS_COLLECTIONS ElencoDocumentiErrori, ref string error, ref string[] FileNames)
        {
            JArray files = Send(nameof(DownloadFiles), Method.POST, "invoices/download", ElencoId, ref error, r => JArray.Parse(r.Content));
            if (files == null) return;
            ElencoDocumenti = new MGCLS_COLLECTIONS();
            ElencoDocumentiErrori = new MGCLS_COLLECTIONS();
            List<string> nomi = new List<string>();
            try
            {
                foreach (string id in ElencoId)
                {
                    JToken file = files.FirstOrDefault(f => (string)f["hubId"] == id);
                    if (file == null)
                    {
                        ElencoDocumentiErrori.Add(new MGCLS_B2BDOCUMENTO { HubId = id, ErrorReason = "Documento " + id + " non trovato su B2B" });
                        continue;
                    }
                    MGCLS_B2BDOCUMENTO documento = new MGCLS_B2BDOCUMENTO { HubId = id, FileName = (string)file["fileName"], Content = Convert.FromBase64String((string)file["content"]) };
                    documento.FileSize = documento.Content.Length;
                    File.WriteAllBytes(Path.Combine(DownloadPath, documento.FileName), documento.Content);
                    nomi.Add(documento.FileName);
                    ElencoDocumenti.Add(documento);
                }
            }
            catch (Exception ex) { error = ex.Message; }
            FileNames = nomi.ToArray();
        }

        public void StatusDetail(string DocHubId,
                                        ref MGCLS_B2BDOCUMENTO Documento,
                                        ref string ExtFileName,
                                        ref int ExtFileId,
                                        ref MGCLS_COLLECTIONS ElencoDocumenti,
                                        ref string error)
        {
            JObject dettaglio = Detail(nameof(StatusDetail), DocHubId, ref error);
            if (dettaglio == null) return;
            InvoicesDetailDto d = dettaglio.ToObject<InvoicesDetailDto>();
            Documento = ToDocumento(dettaglio.ToObject<Invoice>());
            Documento.StatusName = d.currentStatus.name;
            Documento.StatusDescr = d.currentStatus.description;
            Documento.StatusDate = FromUnix(d.currentStatus.timestamp);
            Documento.FileSize = d.currentStatus.fileSize;
            ElencoDocumenti = new MGCLS_COLLECTIONS();
            foreach (HUB h in d.status.HUB)
            {
                ElencoDocumenti.Add(new MGCLS_B2BDOCUMENTO { HubId = DocHubId, StatusName = h.name, StatusDescr = h.description, StatusDate = FromUnix(h.timestamp) });
                if (h.eventSource != "CCT") continue;
                Documento.StatusNameCCT = h.name;
                Documento.StatusDateCCT = FromUnix(h.timestamp);
            }
            foreach (SDI s in d.status.SDI)
                ElencoDocumenti.Add(new MGCLS_B2BDOCUMENTO { HubId = DocHubId, StatusName = s.name, StatusDescr = s.code, StatusDate = FromUnix(s.timestamp) });
            ExtFileName = d.currentStatus.hubName;
            int.TryParse(d.sdiId, out ExtFileId);
        }

        public void ConfirmDownload(ref string[] ElencoId, ref string error)
        {
            Esiti(nameof(ConfirmDownload), ElencoId, "confirm", null, ref error);
        }

        public void AcceptFile(ref string[] ElencoId, ref string error)
        {
            Esiti(nameof(AcceptFile), ElencoId, "accept", null, ref error);
        }

        public void RejectFile(ref string[] ElencoId, string motivazione, ref string error)
        {
            Esiti(nameof(RejectFile), ElencoId, "reject", new InvoicesReject { description = motivazione }, ref error);
        }

        public void send_CCT_UPLOAD(string HubId, string NumDoc, DateTime DataReg, string AnnoEsercizio, ref string error)
        {
            Send(nameof(send_CCT_UPLOAD), Method.POST, "invoices/" + HubId + "/cct",
                 new { registrationNumber = NumDoc, registrationDate = ToUnix(DataReg), fiscalYear = AnnoEsercizio }, ref error, r => true);
        }

        public void Terminate()
        {
            string error = "";
            Send(nameof(Terminate), Method.POST, "auth/logout", null, ref error, r => true);
        }

        public void ListChangesFrom(bool cicloAttivo, string recipientId, ref DateTime DataUltimoAggiornamento, ref string[] ElencoHubId,
                                            ref int NumFileModificati, ref MGCLS_COLLECTIONS ElencoDocumenti, ref MGCLS_COLLECTIONS ElencoDocumentiErrori, ref string error)
        {
            List<Invoice> elenco = ListInvoices(nameof(ListChangesFrom), ref error, cicloAttivo ? "senderId" : "recipientId", recipientId,
                                                "fromTimestamp", ToUnix(DataUltimoAggiornamento).ToString());
            if (elenco == null) return;
            ElencoHubId = elenco.Select(i => i.hubId).ToArray();
            NumFileModificati = elenco.Count;
            ElencoDocumenti = Documenti(elenco);
            ElencoDocumentiErrori = Documenti(elenco.Where(i => i.currentStatusName == RESPINTO));
            UltimaModifica(elenco, ref DataUltimoAggiornamento);
        }

        public void ListFilesFromNumDoc(string SenderId, string RecipientId, string NumDoc, bool cicloAttivo,
                                                      string invoiceDate, ref MGCLS_COLLECTIONS ElencoDocumenti, ref string error)
        {
            List<Invoice> elenco = ListInvoices(nameof(ListFilesFromNumDoc), ref error, "senderId", SenderId, "recipientId", RecipientId,
                                                "docId", NumDoc, "docDate", invoiceDate);
            if (elenco != null) ElencoDocumenti = Documenti(elenco);
        }

        public void CompanyOverview(string recipientId, ref bool Active, ref bool Passive, ref bool Rejected,
                                                ref DateTime DataUltimoAggiornamentoAttive, ref DateTime DataUltimoAggiornamentoPassive,
                                                ref DateTime DataUltimoAggiornamentoRespinte, ref string error)
        {
            List<Invoice> attive = ListInvoices(nameof(CompanyOverview), ref error, "senderId", recipientId);
            List<Invoice> passive = attive == null ? null : ListInvoices(nameof(CompanyOverview), ref error, "recipientId", recipientId);
            List<Invoice> respinte = passive == null ? null : ListInvoices(nameof(CompanyOverview), ref error, "senderId", recipientId, "currentStatusName", RESPINTO);
            if (respinte == null) return;
            Active = UltimaModifica(attive, ref DataUltimoAggiornamentoAttive);
            Passive = UltimaModifica(passive, ref DataUltimoAggiornamentoPassive);
            Rejected = UltimaModifica(respinte, ref DataUltimoAggiornamentoRespinte);
        }

        public void ListReceipts(string fOwnerId, DateTime fDataInizio, ref MGCLS_COLLECTIONS ElencoCorrispettivi, ref string error)
        {
            JArray ricevute = Send(nameof(ListReceipts), Method.GET, "receipts", null, ref error, r => JArray.Parse(r.Content),
                                   "ownerId", fOwnerId, "fromTimestamp", ToUnix(fDataInizio).ToString());
            if (ricevute == null) return;
            ElencoCorrispettivi = new MGCLS_COLLECTIONS();
            foreach (JToken ricevuta in ricevute) ElencoCorrispettivi.Add(ricevuta.ToObject<MGCLS_B2BRECEIPT>());
        }

        public void ReceiptDownload(string fHubId, ref string xmlScontrino, ref string error)
        {
            xmlScontrino = Send(nameof(ReceiptDownload), Method.GET, "receipts/" + fHubId + "/content", null, ref error, r => r.Content) ?? "";
        }
        #endregion

        #region METODI PRIVATI
        /// <summary>
        /// Invia una richiesta all'hub con il token del login e l'ApplicationVersion;
        /// scrive richiesta e risposta nella cartella temporanea se richiesto;
        /// restituisce la risposta letta da leggi, oppure default con il messaggio dell'hub in error
        /// </summary>
        /// <param name="query">coppie nome, valore dei parametri di ricerca; i valori vuoti non vengono inviati</param>
        private T Send<T>(string metodo, Method verbo, string risorsa, object body, ref string error, Func<IRestResponse, T> leggi, params string[] query)
        {
            try
            {
                RestClient client = new RestClient(XDocument.Parse(configxml).Root.Element("BaseUrl").Value);
                if (!string.IsNullOrEmpty(accesstoken)) client.Authenticator = new JwtAuthenticator(accesstoken);
                RestRequest request = new RestRequest(risorsa, verbo);
                request.AddHeader("ApplicationVersion", applicationversion ?? "");
                for (int i = 0; i + 1 < query.Length; i += 2)
                    if (!string.IsNullOrEmpty(query[i + 1])) request.AddQueryParameter(query[i], query[i + 1]);
                if (body != null)
                {
                    string json = JsonConvert.SerializeObject(body);
                    if (writerequest) File.WriteAllText(Path.Combine(Path.GetTempPath(), metodo + "_Request.json"), json);
                    request.AddParameter("application/json", json, ParameterType.RequestBody);
                }
                IRestResponse response = client.Execute(request);
                if (writeresponse) File.WriteAllText(Path.Combine(Path.GetTempPath(), metodo + "_Response.json"), response.Content);
                if (response.IsSuccessful) return leggi(response);
                error = Errore(response);
            }
            catch (Exception ex) { error = ex.Message; }
            return default(T);
        }

        //messaggio d'errore dell'hub con i suoi subErrors
        private static string Errore(IRestResponse response)
        {
            if (response.ResponseStatus != ResponseStatus.Completed) return response.ErrorMessage;
            ErrorResponse errore = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
            if (errore == null) return (int)response.StatusCode + " " + response.StatusDescription;
            string testo = errore.Message;
            foreach (SubError s in errore.SubErrors ?? new List<SubError>()) testo += Environment.NewLine + s.Field + ": " + s.Message;
            return testo;
        }

        private Company[] Companies(string metodo, ref string error, params string[] query)
        {
            return Send(metodo, Method.GET, "companies", null, ref error, r => JsonConvert.DeserializeObject<Company[]>(r.Content), query);
        }

        private JObject Detail(string metodo, string DocHubId, ref string error)
        {
            return Send(metodo, Method.GET, "invoices/" + DocHubId, null, ref error, r => JObject.Parse(r.Content));
        }

        private string Upload(string metodo, object upload, ref string error)
        {
            return Send(metodo, Method.POST, "invoices", upload, ref error, r => JsonConvert.DeserializeObject<InvoicesUploadResponseDto>(r.Content).hubId) ?? "";
        }

        //elenco dei documenti di tutte le pagine, seguendo il continuationToken
        private List<Invoice> ListInvoices(string metodo, ref string error, params string[] filtri)
        {
            List<Invoice> elenco = new List<Invoice>();
            string continuation = null;
            do
            {
                InvoicesListDto pagina = Send(metodo, Method.GET, "invoices", null, ref error,
                                              r => JsonConvert.DeserializeObject<InvoicesListDto>(r.Content),
                                              filtri.Concat(new[] { "continuationToken", continuation }).ToArray());
                if (pagina == null) return null;
                if (pagina.Embedded != null) elenco.AddRange(pagina.Embedded.invoiceList);
                continuation = pagina.Page != null && pagina.Page.hasNext ? pagina.Page.continuationToken : null;
            } while (continuation != null);
            return elenco;
        }

        private void Esiti(string metodo, string[] ElencoId, string esito, object body, ref string error)
        {
            List<string> errori = new List<string>();
            foreach (string id in ElencoId)
            {
                string errore = "";
                if (!Send(metodo, Method.POST, "invoices/" + id + "/" + esito, body, ref errore, r => true)) errori.Add(id + ": " + errore);
            }
            if (errori.Count > 0) error = string.Join(Environment.NewLine, errori);
        }

        private static string Base64(string percorso, string nome, ref string error)
        {
            try { return Convert.ToBase64String(File.ReadAllBytes(Path.Combine(percorso ?? "", nome))); }
            catch (Exception ex) { error = ex.Message; return null; }
        }

        private static MGCLS_COLLECTIONS Documenti(IEnumerable<Invoice> elenco)
        {
            MGCLS_COLLECTIONS documenti = new MGCLS_COLLECTIONS();
            foreach (Invoice i in elenco) documenti.Add(ToDocumento(i));
            return documenti;
        }

        private static MGCLS_B2BDOCUMENTO ToDocumento(Invoice i)
        {
            DateTime datadoc;
            DateTime.TryParse(i.docDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datadoc);
            return new MGCLS_B2BDOCUMENTO
            {
                TrasmitterId = i.transmitterId, SenderId = i.senderId, SenderName = i.senderName, RecipientId = i.recipientId,
                HubId = i.hubId, FlowType = i.flowType, StatusName = i.currentStatusName, StatusDescr = i.currentStatusDescription,
                StatusDate = FromUnix(i.currentStatusTimestamp), FileName = i.fileName, FileType = i.format, FileDocNum = i.docId,
                FileDocData = datadoc, SdiId = i.sdiId, DataConsegna = FromUnix(i.receiptDate)
            };
        }

        //data dell'ultima modifica dell'elenco; false se l'elenco e' vuoto
        private static bool UltimaModifica(List<Invoice> elenco, ref DateTime data)
        {
            if (elenco.Count > 0) data = FromUnix(elenco.Max(i => i.lastTimestamp));
            return elenco.Count > 0;
        }

        private static Address2 Sede(Company c)
        {
            return c.details.addresses?.FirstOrDefault() ?? new Address2();
        }

        private static string Indirizzo(Address2 sede)
        {
            return (sede.streetName + " " + sede.streetNumber).Trim();
        }

        //gli orari sull'hub sono millisecondi Unix
        private static DateTime FromUnix(long ms) { return epoch.AddMilliseconds(ms); }

        private static DateTime FromUnix(string ms) { long valore; long.TryParse(ms, out valore); return FromUnix(valore); }

        private static long ToUnix(DateTime data) { return (long)(data.ToUniversalTime() - epoch).TotalMilliseconds; }

        private static string Testo(long ms) { return FromUnix(ms).ToString("yyyy-MM-dd HH:mm:ss"); }
        #endregion
    }
}
