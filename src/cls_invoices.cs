/*
 * Defines data shapes for invoice records: Invoice is a flat summary row, while InvoicesDetailDto
 * is a fuller record that nests messages, a current status and HUB and SDI status arrays. links
 * and Page hold paging data. InvoicesUploadCSV with ExtradatasCSV carries an upload request, and
 * InvoicesUploadResponseDto keeps only a hubId. The attributed classes fix their key names for
 * both DataContractSerializer and Json.NET, while the plain classes map keys to their property
 * names as they stand.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

/// <summary>
/// Each member carries the same key in DataMember and JsonProperty, so DataContractSerializer and
/// Json.NET use identical camelCase names.
/// </summary>
[DataContract]
public class Invoice
{
    /// <summary>
    /// With EmitDefaultValue false, a DataContractSerializer write skips any member that holds its
    /// type's default: for this class that means null strings, 0 for the longs and messageCount,
    /// and false for active.
    /// </summary>
    [DataMember(Name = "transmitterId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "transmitterId")]
    public string transmitterId { get; set; }

    [DataMember(Name = "senderId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "senderId")]
    public string senderId { get; set; }

    [DataMember(Name = "recipientId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "recipientId")]
    public string recipientId { get; set; }

    [DataMember(Name = "fileName", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "fileName")]
    public string fileName { get; set; }

    [DataMember(Name = "flowType", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "flowType")]
    public string flowType { get; set; }

    [DataMember(Name = "hubId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "hubId")]
    public string hubId { get; set; }

    [DataMember(Name = "sdiId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "sdiId")]
    public string sdiId { get; set; }

    [DataMember(Name = "docDate", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "docDate")]
    public string docDate { get; set; }

    [DataMember(Name = "docId", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "docId")]
    public string docId { get; set; }

    [DataMember(Name = "category", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "category")]
    public string category { get; set; }

    [DataMember(Name = "format", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "format")]
    public string format { get; set; }

    [DataMember(Name = "recipientName", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "recipientName")]
    public string recipientName { get; set; }

    [DataMember(Name = "senderName", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "senderName")]
    public string senderName { get; set; }

    [DataMember(Name = "receiptDate", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "receiptDate")]
    public string receiptDate { get; set; }

    [DataMember(Name = "lastTimestamp", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "lastTimestamp")]
    public long lastTimestamp { get; set; }

    [DataMember(Name = "active", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "active")]
    public bool active { get; set; }

    [DataMember(Name = "currentStatusName", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "currentStatusName")]
    public string currentStatusName { get; set; }

    [DataMember(Name = "currentStatusTimestamp", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "currentStatusTimestamp")]
    public long currentStatusTimestamp { get; set; }

    [DataMember(Name = "currentNotificationType", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "currentNotificationType")]
    public string currentNotificationType { get; set; }

    [DataMember(Name = "messageCount", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "messageCount")]
    public int messageCount { get; set; }

    [DataMember(Name = "currentStatusDescription", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "currentStatusDescription")]
    public string currentStatusDescription { get; set; }
}

/// <summary>
/// Each of first, self and next wraps one href string, and a key that is absent from the input
/// leaves that property null.
/// </summary>
[DataContract]
public class links
{
    [DataMember(Name = "first", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "first")]
    public First first { get; set; }

    [DataMember(Name = "self", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "self")]
    public Self self { get; set; }

    [DataMember(Name = "next", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "next")]
    public Next next { get; set; }
}

[DataContract]
public class First
{
    [DataMember(Name = "href", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "href")]
    public string href { get; set; }
}

[DataContract]
public class Self
{
    [DataMember(Name = "href", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "href")]
    public string href { get; set; }
}

[DataContract]
public class Next
{
    [DataMember(Name = "href", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "href")]
    public string href { get; set; }
}

/// <summary>
/// Under EmitDefaultValue false, a DataContractSerializer write drops a number or size of 0 and a
/// false hasNext.
/// </summary>
[DataContract]
public class Page
{
    [DataMember(Name = "size", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "size")]
    public int size { get; set; }

    [DataMember(Name = "hasNext", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "hasNext")]
    public bool hasNext { get; set; }

    [DataMember(Name = "continuationToken", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "continuationToken")]
    public string continuationToken { get; set; }

    [DataMember(Name = "number", EmitDefaultValue = false)]
    [JsonProperty(PropertyName = "number")]
    public int number { get; set; }
}


/// <summary>
/// Has no serialization attributes, so Json.NET matches keys to these property names and ignores
/// case when reading. It repeats the Invoice fields, but nests a currentStatus object and a
/// messages array in place of the flat currentStatus fields and messageCount.
/// </summary>
public class InvoicesDetailDto
{
    public string transmitterId { get; set; }
    public string senderId { get; set; }
    public string recipientId { get; set; }
    public string fileName { get; set; }
    public string flowType { get; set; }
    public string hubId { get; set; }
    public string sdiId { get; set; }
    public string docDate { get; set; }
    public string docId { get; set; }
    public string category { get; set; }
    public string format { get; set; }
    public string recipientName { get; set; }
    public string senderName { get; set; }
    public string receiptDate { get; set; }
    /// <summary>
    /// A missing key leaves this null rather than an empty array.
    /// </summary>
    public Message[] messages { get; set; }
    public long lastTimestamp { get; set; }
    public bool active { get; set; }
    public CurrentStatus currentStatus { get; set; }
    public Status status { get; set; }
}

/// <summary>
/// Has the same nineteen fields as HUB, so one can be copied field by field into the other.
/// </summary>
public class CurrentStatus
{
    public string userId { get; set; }
    public string appName { get; set; }
    /// <summary>
    /// Because this is an int, as it is in HUB, a size above 2,147,483,647 cannot be held and fails
    /// conversion when read.
    /// </summary>
    public int fileSize { get; set; }
    public string fileHash { get; set; }
    public string storageRef { get; set; }
    public string optionsRef { get; set; }
    public string requestId { get; set; }
    public string extId { get; set; }
    public bool active { get; set; }
    public string availableToId { get; set; }
    public string hubName { get; set; }
    public string signType { get; set; }
    public string eventSource { get; set; }
    public string hubId { get; set; }
    public long timestamp { get; set; }
    public string name { get; set; }
    public bool current { get; set; }
    public string eventHash { get; set; }
    public string description { get; set; }
}

public class Status
{
    /// <summary>
    /// Each property name equals its element type name, so the keys read and written are HUB and
    /// SDI.
    /// </summary>
    public HUB[] HUB { get; set; }
    public SDI[] SDI { get; set; }
}

public class HUB
{
    public string userId { get; set; }
    public string appName { get; set; }
    public int fileSize { get; set; }
    public string storageRef { get; set; }
    public string optionsRef { get; set; }
    public string requestId { get; set; }
    public bool active { get; set; }
    public string availableToId { get; set; }
    public string eventSource { get; set; }
    public string hubId { get; set; }
    public long timestamp { get; set; }
    public string name { get; set; }
    public bool current { get; set; }
    public string eventHash { get; set; }
    public string fileHash { get; set; }
    public string hubName { get; set; }
    public string signType { get; set; }
    public string description { get; set; }
    public string extId { get; set; }
}

/// <summary>
/// Shares eventSource, hubId, timestamp, name, current and eventHash with HUB, and adds statusId
/// and code.
/// </summary>
public class SDI
{
    public string eventSource { get; set; }
    public string hubId { get; set; }
    public long timestamp { get; set; }
    public string name { get; set; }
    public bool current { get; set; }
    public string eventHash { get; set; }
    public string statusId { get; set; }
    public string code { get; set; }
}

/// <summary>
/// Keeps size as an int, a hashValue paired with its hashType, and sdiId and sdiType as strings.
/// </summary>
public class Message
{
    public long timestamp { get; set; }
    public string name { get; set; }
    public string type { get; set; }
    public int size { get; set; }
    public string notificationId { get; set; }
    public string description { get; set; }
    public string hashValue { get; set; }
    public string hashType { get; set; }
    public string sdiId { get; set; }
    public string sdiType { get; set; }
}

/// <summary>
/// The file travels as the string content next to its fileName, the transmitter, sender and
/// recipient ids, the category and an extraData block.
/// </summary>
public class InvoicesUploadCSV
{
    public string transmitterId { get; set; }
    public string recipientId { get; set; }
    public string senderId { get; set; }
    public string flowType { get; set; }
    public string fileName { get; set; }
    public string content { get; set; }
    public string hubId { get; set; }
    public string category { get; set; }
    /// <summary>
    /// ExtradatasCSV has its own flowType besides the top-level one, and setting one does not fill
    /// the other.
    /// </summary>
    public ExtradatasCSV extraData { get; set; }
}

public class ExtradatasCSV
{
    public string aziendaDiRiferimento { get; set; }
    public string flowType { get; set; }
}

/// <summary>
/// Json.NET's default settings ignore any keys in an upload reply other than hubId.
/// </summary>
public class InvoicesUploadResponseDto
{
    public string hubId { get; set; }
}
