namespace GALVERIO
{
    using System.Runtime.InteropServices;

    //interfaccia COM delle proprieta di B2BMESSAGE
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BMESSAGE
    {
        string IdSdi { get; set; }
        string HubId { get; set; }
        string Id { get; set; }
        byte[] Content { get; set; }
        string Name { get; set; }
        string FileName { get; set; }
        string Description { get; set; }
        string Type { get; set; }
        long TimeStamp { get; set; }
        long Size { get; set; }
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BMESSAGE : _ICLS_B2BMESSAGE
    {
        private string   hubid = null;
        private string    id = null;
        private string idSdi = null;
        private byte[] content = null;
        private string     name = null;
        private string     filename = null;
        private string     description = null;
        private string     type = null;
        private long       timestamp = 0;
        private long       size = 0;

        public string IdSdi { get { return idSdi; } set { idSdi = value; } }

        public string HubId { get { return hubid; } set { hubid = value; } }

        public string Id { get { return id; } set { id = value; } }

        public byte[] Content { get { return content; } set { content = value; } }

        public string Name { get { return (name == null) ? string.Empty : name; } set { name = value; } }
        
        public string FileName { get { return (filename == null) ? string.Empty : filename; } set { filename = value; } }
        
        public string Description { get { return (description == null) ? string.Empty : description; } set { description = value; } }
        
        public string Type { get { return (type == null) ? string.Empty : type; } set { type = value; } }
        
        public long TimeStamp { get { return timestamp; } set { timestamp = value; } }
        
        public long Size { get { return size; } set { size = value; } }
    }
}
