namespace GALVERIO
{
    using System.Runtime.InteropServices;
    //interfaccia COM delle proprieta di B2BRECEIPT
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_B2BRECEIPT
    {
        string trasmitterid { get; set; }
        string hubId { get; set; }
        string StatusHubTimeStamp { get; set; }
        string StatusHubName { get; set; }
        string lastTimestamp { get; set; }
        string ownerId { get; set; }
        string fileName { get; set; }
        string transmitterId { get; set; }
        string senderId { get; set; }
        string vatNumber { get; set; }
        string fiscalCode { get; set; }
        string annotation { get; set; }
        string packageId { get; set; }
        string batchId { get; set; }
        string appName { get; set; }
        string format { get; set; }
        string deviceId { get; set; }
        string deviceType { get; set; }
        long progressiveId { get; set; }
        string collectionDateTime { get; set; }
        string xsd { get; set; }
        long totalAmount { get; set; }
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_B2BRECEIPT : _ICLS_B2BRECEIPT
    {
        private string _trasmitterid = "";
        private string _hubId = "";
        private string _StatusHubTimeStamp = "";
        private string _StatusHubName = "";
        private string _lastTimestamp = "";
        private string _ownerId = "";
        private string _fileName = "";
        private string _transmitterId = "";
        private string _senderId = "";
        private string _vatNumber = "";
        private string _fiscalCode = "";
        private string _annotation = "";
        private string _packageId = "";
        private string _batchId = "";
        private string _appName = "";
        private string _format = "";
        private string _deviceId = "";
        private string _deviceType = "";
        private long _progressiveId = 0;
        private string _collectionDateTime = "";
        private string _xsd = "";
        private long _totalAmount = 0;
        
    
        public string trasmitterid { get { return (_trasmitterid == null) ? string.Empty : _trasmitterid; } set { _trasmitterid = value; } }
    
        public string hubId { get { return (_hubId == null) ? string.Empty : _hubId; } set { _hubId = value; } }
  
        public string StatusHubTimeStamp { get { return (_StatusHubTimeStamp == null) ? string.Empty : _StatusHubTimeStamp; } set { _StatusHubTimeStamp = value; } }
        
        public string StatusHubName { get { return (_StatusHubName == null) ? string.Empty : _StatusHubName; } set { _StatusHubName = value; } }

        public string lastTimestamp { get { return _lastTimestamp; } set { _lastTimestamp = value; } }

        public string ownerId { get { return (_ownerId == null) ? string.Empty : _ownerId; } set { _ownerId = value; } }

        public string fileName { get { return (_fileName == null) ? string.Empty : _fileName; } set { _fileName = value; } }

        public string transmitterId { get { return (_transmitterId == null) ? string.Empty : _transmitterId; } set { _transmitterId = value; } }

        public string senderId { get { return (_senderId == null) ? string.Empty : _senderId; } set { _senderId = value; } }

        public string vatNumber { get { return (_vatNumber == null) ? string.Empty : _vatNumber; } set { _vatNumber = value; } }

        public string fiscalCode { get { return (_fiscalCode == null) ? string.Empty : _fiscalCode; } set { _fiscalCode = value; } }

        public string annotation { get { return (_annotation == null) ? string.Empty : _annotation; } set { _annotation = value; } }

        public string packageId { get { return (_packageId == null) ? string.Empty : _packageId; } set { _packageId = value; } }

        public string batchId { get { return (_batchId == null) ? string.Empty : _batchId; } set { _batchId = value; } }

        public string appName { get { return (_appName == null) ? string.Empty : _appName; } set { _appName = value; } }

        public string format { get { return (_format == null) ? string.Empty : _format; } set { _format = value; } }

        public string deviceId { get { return (_deviceId == null) ? string.Empty : _deviceId; } set { _deviceId = value; } }

        public string deviceType { get { return (_deviceType == null) ? string.Empty : _deviceType; } set { _deviceType = value; } }

        public long progressiveId { get { return _progressiveId; } set { _progressiveId = value; } }

        public string collectionDateTime { get { return _collectionDateTime; } set { _collectionDateTime = value; } }

        public string xsd { get { return (_xsd == null) ? string.Empty : _xsd; } set { _xsd = value; } }

        public long totalAmount { get { return _totalAmount; } set { _totalAmount = value; } }
    }
}
