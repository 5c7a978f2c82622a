namespace GALVERIO
{
    using System.Runtime.InteropServices;

    //interfaccia COM delle proprieta di B2BUFFICIO
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BUFFICIO
    {
        string IDUfficio { get; set; }
        string Descrizione { get; set; }
        string IDAzienda { get; set; }
        System.DateTime DataUltimaModifica { get; set; }
        string Sede_Indirizzo { get; set; }
        string Sede_Citta { get; set; }
        string Sede_Nazione { get; set; }
        string Sede_Provincia { get; set; }
        string Sede_Cap { get; set; }
        bool Active { get; set; }
        bool Deleted { get; set; }
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BUFFICIO : _ICLS_B2BUFFICIO
    {
        private string     idufficio = "";
        private string        descrizione = "";
        private string     idazienda = "";
        private System.DateTime     dataultimamodifica = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private string     sede_indirizzo = "";
        private string     sede_citta = "";
        private string     sede_nazione = "";
        private string     sede_provincia = "";
        private string     sede_cap = "";
        private bool        active = true;
        private bool        deleted = false;

        public string IDUfficio { get { return idufficio; } set { idufficio = value; } }

        public string Descrizione { get { return descrizione; } set { descrizione = value; } }

        public string IDAzienda { get { return idazienda; } set { idazienda = value; } }

        public System.DateTime DataUltimaModifica { get { return dataultimamodifica; } set { dataultimamodifica = value; } }

        public string Sede_Indirizzo { get { return sede_indirizzo; } set { sede_indirizzo = value; } }

        public string Sede_Citta { get { return sede_citta; } set { sede_citta = value; } }

        public string Sede_Nazione { get { return sede_nazione; } set { sede_nazione = value; } }

        public string Sede_Provincia { get { return sede_provincia; } set { sede_provincia = value; } }

        public string Sede_Cap { get { return sede_cap; } set { sede_cap = value; } }

        public bool Active { get { return active; } set { active = value; } }

        public bool Deleted { get { return deleted; } set { deleted = value; } }
    } 
}
