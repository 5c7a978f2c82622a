using System;
using System.Runtime.InteropServices;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp.Authenticators;
using CYRONIX_B2B_FESEMPLIF;
using System.Diagnostics.Eventing.Reader;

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
}
