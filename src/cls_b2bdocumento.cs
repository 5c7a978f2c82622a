namespace GALVERIO
{
    using System.Runtime.InteropServices;

    //interfaccia COM delle proprieta di B2BDOCUMENTO
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BDOCUMENTO
    {
        string TrasmitterId { get; set; }
        string SenderId { get; set; }
        string SenderName { get; set; }
        string RecipientId { get; set; }
        string HubId { get; set; }
        string FlowType { get; set; }
        string StatusName { get; set; }
        string StatusDescr { get; set; }
        string StatusNameCCT { get; set; }
        System.DateTime StatusDate { get; set; }
        System.DateTime StatusDateCCT { get; set; }
        byte[] Content { get; set; }
        string FileName { get; set; }
        string FileType { get; set; }
        long FileSize { get; set; }
        System.DateTime FileDocData { get; set; }
        string FileDocNum { get; set; }
        string SdiId { get; set; }
        string BatchId { get; set; }
        System.DateTime DataConsegna { get; set; }
        string ErrorReason { get; set; }
        string Response { get; set; }
        string XML { get; set; }
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BDOCUMENTO : _ICLS_B2BDOCUMENTO
    {
        private string trasmitterid = "";
        private string senderid     = "";
        private string sendername   = "";
        private string recipientid  = "";
        private string hubid        = "";
        private string flowtype     = "";
        private string statusname   = "";
        private string statusdescr  = "";
        private string statusnameCCT= "";
        private System.DateTime statusdate = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private System.DateTime statusdateCCT = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private string filename     = "";
        private string filetype     = "";
        private long filesize = 0;
        private System.DateTime filedocdata = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private string filedocnum   = "";
        private string SDIid        = "";
        private string batchid      = "";
        private System.DateTime dataConsegna= new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        private string errorreason  = "";
        private string response     = "";
        private string xml          = "";

        public string TrasmitterId { get { return (trasmitterid == null) ? string.Empty : trasmitterid; } set { trasmitterid = value; } }

        public string SenderId { get { return (senderid == null) ? string.Empty : senderid; } set { senderid = value; } }

        public string SenderName { get { return (sendername == null) ? string.Empty : sendername; } set { sendername = value; } }

        public string RecipientId { get { return (recipientid == null) ? string.Empty : recipientid; } set { recipientid = value; } }

        public string HubId { get { return (hubid == null) ? string.Empty : hubid; } set { hubid = value; } }

        public string FlowType { get { return (flowtype == null) ? string.Empty : flowtype; } set { flowtype = value; } }

        public string StatusName { get { return (statusname == null) ? string.Empty : statusname; } set { statusname = value; } }
        
        public string StatusDescr { get { return (statusdescr == null) ? string.Empty : statusdescr; } set { statusdescr = value; } }

        public string StatusNameCCT { get { return (statusnameCCT == null) ? string.Empty : statusnameCCT; } set { statusnameCCT = value; } }
        
        public System.DateTime StatusDate { get { return statusdate; } set { statusdate = value; } }

        public System.DateTime StatusDateCCT { get { return statusdateCCT; } set { statusdateCCT = value; } }

        private byte[] content { get; set; }


        public byte[] Content { get { return content; } set { content = value; } }

        public string FileName { get { return (filename == null) ? string.Empty : filename; } set { filename = value; } }

        public string FileType { get { return (filetype == null) ? string.Empty : filetype; } set { filetype = value; } }

        public long FileSize { get { return filesize; } set { filesize = value; } }

        public System.DateTime FileDocData { get { return filedocdata; } set { filedocdata = value; } }

        public string FileDocNum { get { return (filedocnum == null) ? string.Empty : filedocnum; } set { filedocnum = value; } }

        public string SdiId { get { return (SDIid == null) ? string.Empty : SDIid; } set { SDIid = value; } }

        public string BatchId { get { return (batchid == null) ? string.Empty : batchid; } set { batchid = value; } }

        public System.DateTime DataConsegna { get { return dataConsegna; } set { dataConsegna = value; } }

        public string ErrorReason { get { return (errorreason == null) ? string.Empty : errorreason; } set { errorreason = value; } }

        public string Response { get { return (response == null) ? string.Empty : response; } set { response = value; } }

        public string XML { get { return (xml == null) ? string.Empty : xml; } set { xml = value; } }
    }
}
