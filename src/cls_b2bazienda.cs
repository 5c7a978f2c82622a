namespace GALVERIO
{
    using System.Runtime.InteropServices;

    //interfaccia COM delle proprieta di B2BAZIENDA
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BAZIENDA
    {
        string PartitaIva { get; set; }
        string CodiceFiscale { get; set; }
        string RagioneSociale { get; set; }
        string Tipologia { get; set; }
        System.DateTime Azienda_DataUltimaModifica { get; set; }
        string Azienda_Sede_Indirizzo { get; set; }
        string Azienda_Sede_Citta { get; set; }
        string Azienda_Sede_Nazione { get; set; }
        string Azienda_Sede_Provincia { get; set; }
        string Azienda_Sede_Cap { get; set; }
        MGCLS_COLLECTIONS Azienda_Uffici { get; set; }
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BAZIENDA : _ICLS_B2BAZIENDA
    {
        private string partitaiva = "";
        private string codicefiscale = "";
        private string ragionesociale = "";
        private string tipologia = "";
        private System.DateTime azdataultimamodifica = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private string azienda_sede_indirizzo = "";
        private string azienda_sede_citta = "";
        private string azienda_sede_nazione = "";
        private string azienda_sede_provincia = "";
        private string azienda_sede_cap = "";
        private MGCLS_COLLECTIONS azienda_uffici = null;

        public string PartitaIva { get { return partitaiva; } set { partitaiva = value; } }

        public string CodiceFiscale { get { return codicefiscale; } set { codicefiscale = value; } }

        public string RagioneSociale { get { return ragionesociale; } set { ragionesociale = value; } }

        public string Tipologia { get { return tipologia; } set { tipologia = value; } }

        public System.DateTime Azienda_DataUltimaModifica { get { return azdataultimamodifica; } set { azdataultimamodifica = value; } }

        public string Azienda_Sede_Indirizzo { get { return azienda_sede_indirizzo; } set { azienda_sede_indirizzo = value; } }

        public string Azienda_Sede_Citta { get { return azienda_sede_citta; } set { azienda_sede_citta = value; } }

        public string Azienda_Sede_Nazione { get { return azienda_sede_nazione; } set { azienda_sede_nazione = value; } }

        public string Azienda_Sede_Provincia { get { return azienda_sede_provincia; } set { azienda_sede_provincia = value; } }

        public string Azienda_Sede_Cap { get { return azienda_sede_cap; } set { azienda_sede_cap = value; } }

        public MGCLS_COLLECTIONS Azienda_Uffici { get { return azienda_uffici; } set { azienda_uffici = value; } }
    }
}
