/*
 * Data-transfer types that map JSON objects to C# properties for Newtonsoft.Json and for
 * DataContract-based serializers. Most types carry a DataMember and a JsonProperty attribute with
 * the same camelCase name, so both serializers read and write the same keys. Company is the root
 * of one nested graph: it holds Details2, Identifier2 and Status2, and Details2 in turn holds
 * arrays of Address2 and Contact2 plus Economics2 and Professionalregister2. InvoicesUpload and
 * its parts have no DataContract and follow Newtonsoft defaults, while InvoicesListDto wraps a
 * paged invoice list under "_embedded", "page" and "_links".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

#region Addresses Class
/// <summary>
/// Flat address record whose members match Address2 in name and type. The two are still distinct
/// classes, so moving data from one to the other needs a field-by-field copy.
/// </summary>
[DataContract]
public class Address1
{
    /// <summary>
    /// With EmitDefaultValue false, a DataContract serializer skips a member holding its type's
    /// default, so a null city produces no "city" key at all rather than "city": null.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "city")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
    public string city { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "country")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "country")]
    public string country { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "fullAddress")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "fullAddress")]
    public string fullAddress { get; set; }

    /// <summary>
    /// Kept as a string, so any identifier format passes through unchanged; nothing in this class
    /// checks or parses it.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "province")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "province")]
    public string province { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "streetName")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "streetName")]
    public string streetName { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "streetNumber")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "streetNumber")]
    public string streetNumber { get; set; }

    /// <summary>
    /// A null array is left out on output, but an empty array is not a default value and is still
    /// written as []. Readers should allow for both a null and an empty array.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "types")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "types")]
    public string[] types { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "zipCode")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
    public string zipCode { get; set; }
}
#endregion Addresses Class

#region Contact Class
/// <summary>
/// Labelled contact entry with id, label, type and value all held as free text; Contact2 carries
/// the same four members.
/// </summary>
[DataContract]
public class Contact1
{
    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "label")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "label")]
    public string label { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "type")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
    public string type { get; set; }

    /// <summary>
    /// Nothing here ties the format of value to type, so any check that value fits its type has to
    /// happen where the object is used.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "value")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "value")]
    public string value { get; set; }
}
#endregion Contact Class

#region Identifier Class
/// <summary>
/// Same four string members as Identifier2. Each is optional on the wire, because a null member is
/// omitted when written.
/// </summary>
[DataContract]
public class Identifier1
{
    [DataMember(EmitDefaultValue = false, Name = "govCode")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "govCode")]
    public string govCode { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "taxId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "taxId")]
    public string taxId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "taxRegion")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "taxRegion")]
    public string taxRegion { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "vatNumber")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "vatNumber")]
    public string vatNumber { get; set; }
}

#endregion Identifier Class

#region Status Class
/// <summary>
/// Lifecycle and audit record. EmitDefaultValue false also applies to the bool members: active,
/// deleted or externallyValidated set to false are not written, so a consumer sees the key missing
/// and must read its absence as false.
/// </summary>
[DataContract]
public class Status1
{
    [DataMember(EmitDefaultValue = false, Name = "activatedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "activatedAt")]
    public string activatedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "activatedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "activatedBy")]
    public string activatedBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "active")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "active")]
    public bool active { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "certificationStatus")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "certificationStatus")]
    public string certificationStatus { get; set; }

    /// <summary>
    /// Timestamps such as createdAt are plain strings, so reading does no date parsing or time-zone
    /// conversion and keeps the text exactly as received.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "createdAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "createdAt")]
    public string createdAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "createdBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "createdBy")]
    public string createdBy { get; set; }

    /// <summary>
    /// deleted, deletedAt and deletedBy are independent members; nothing here keeps them
    /// consistent, so setting deleted to true leaves the other two untouched.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "deleted")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deleted")]
    public bool deleted { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "deletedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deletedAt")]
    public string deletedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "deletedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deletedBy")]
    public string deletedBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "externallyValidated")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "externallyValidated")]
    public bool externallyValidated { get; set; }

    /// <summary>
    /// Declared as int, unlike the string timestamps around it and unlike Status2.modifiedAt. A
    /// value of 0 is the int default and is dropped on output, so 0 and an absent value look the
    /// same to the receiver.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "modifiedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "modifiedAt")]
    public int modifiedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "modifiedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "modifiedBy")]
    public string modifiedBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "ownership")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "ownership")]
    public string ownership { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "status")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
    public string status { get; set; }
}
#endregion Status Class

#region BusinessGroup Class
/// <summary>
/// Small group record with an id, a name and a founding date that is kept as text.
/// </summary>
[DataContract]
public class Businessgroup
{
    [DataMember(EmitDefaultValue = false, Name = "foundedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "foundedAt")]
    public string foundedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "name")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
    public string name { get; set; }
}
#endregion BusinessGroup Class

#region Company Class
/// <summary>
/// Holds person-style members (firstName, lastName, gender, birthDate) and company-style members
/// (economics, legalClass, professionalRegister) in one class. Any of them may be null after
/// reading, because a missing key leaves the default.
/// </summary>
[DataContract]
public class Details2
{
    /// <summary>
    /// Typed as Address2, so an Address1 instance cannot be placed here without first being copied
    /// into an Address2.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "addresses")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "addresses")]
    public Address2[] addresses { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "birthDate")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "birthDate")]
    public string birthDate { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "classifier")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "classifier")]
    public string classifier { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "contacts")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "contacts")]
    public Contact2[] contacts { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "description")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
    public string description { get; set; }

    /// <summary>
    /// Null when the key is absent, so code that walks
    /// economics.economicActivities.mainActivity.code must check each level. For example, a payload
    /// with "economics": {} yields a non-null economics whose economicActivities is null.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "economics")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "economics")]
    public Economics2 economics { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "firstName")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "firstName")]
    public string firstName { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "gender")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "gender")]
    public string gender { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "lastName")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "lastName")]
    public string lastName { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "legalClass")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "legalClass")]
    public string legalClass { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "professionalRegister")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "professionalRegister")]
    public Professionalregister2 professionalRegister { get; set; }
}

/// <summary>
/// Economic and registry data for a company. Apart from the nested economicActivities, all members
/// are scalars, and most are strings kept as received.
/// </summary>
[DataContract]
public class Economics2
{
    [DataMember(EmitDefaultValue = false, Name = "balanceSheetDate")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "balanceSheetDate")]
    public string balanceSheetDate { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "capitalStock")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "capitalStock")]
    public string capitalStock { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "cciaa")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "cciaa")]
    public string cciaa { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "economicActivities")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "economicActivities")]
    public Economicactivities2 economicActivities { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "liquidationState")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "liquidationState")]
    public string liquidationState { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "rea")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "rea")]
    public string rea { get; set; }

    /// <summary>
    /// An int, while Professionalregister2.registrationDate is a string. Under EmitDefaultValue
    /// false a value of 0 is dropped on output, so a stored 0 cannot be told apart from no value.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "registrationDate")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "registrationDate")]
    public int registrationDate { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "soleShareholder")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "soleShareholder")]
    public string soleShareholder { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "taxRegime")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "taxRegime")]
    public string taxRegime { get; set; }
}

/// <summary>
/// Wrapper with only mainActivity, giving the JSON path economics.economicActivities.mainActivity.
/// </summary>
[DataContract]
public class Economicactivities2
{
    [DataMember(EmitDefaultValue = false, Name = "mainActivity")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "mainActivity")]
    public Mainactivity2 mainActivity { get; set; }
}

/// <summary>
/// code and rootCode are both plain strings, and nothing here checks that one relates to the other.
/// </summary>
[DataContract]
public class Mainactivity2
{
    [DataMember(EmitDefaultValue = false, Name = "code")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
    public string code { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "rootCode")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "rootCode")]
    public string rootCode { get; set; }
}

/// <summary>
/// Register entry with its own string registrationDate and province. These are separate from the
/// same-named members elsewhere in the graph.
/// </summary>
[DataContract]
public class Professionalregister2
{
    [DataMember(EmitDefaultValue = false, Name = "code")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
    public string code { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "description")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
    public string description { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "province")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "province")]
    public string province { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "registrationDate")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "registrationDate")]
    public string registrationDate { get; set; }
}

/// <summary>
/// Element type of Details2.addresses. Each entry is read independently, so entries in one array
/// may repeat an id without any error here.
/// </summary>
[DataContract]
public class Address2
{
    [DataMember(EmitDefaultValue = false, Name = "city")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
    public string city { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "country")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "country")]
    public string country { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "fullAddress")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "fullAddress")]
    public string fullAddress { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "province")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "province")]
    public string province { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "streetName")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "streetName")]
    public string streetName { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "streetNumber")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "streetNumber")]
    public string streetNumber { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "types")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "types")]
    public string[] types { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "zipCode")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
    public string zipCode { get; set; }
}

/// <summary>
/// Element type of Details2.contacts, with the same shape as Contact1.
/// </summary>
[DataContract]
public class Contact2
{
    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "label")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "label")]
    public string label { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "type")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
    public string type { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "value")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "value")]
    public string value { get; set; }
}

/// <summary>
/// Type of Company.identifier. Its members are strings, so leading zeros or letters in tax codes
/// survive a round trip.
/// </summary>
[DataContract]
public class Identifier2
{
    [DataMember(EmitDefaultValue = false, Name = "govCode")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "govCode")]
    public string govCode { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "taxId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "taxId")]
    public string taxId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "taxRegion")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "taxRegion")]
    public string taxRegion { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "vatNumber")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "vatNumber")]
    public string vatNumber { get; set; }
}

/// <summary>
/// Same members as Status1 except modifiedAt, which is a string here; Company.status uses this
/// type.
/// </summary>
[DataContract]
public class Status2
{
    [DataMember(EmitDefaultValue = false, Name = "activatedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "activatedAt")]
    public string activatedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "activatedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "activatedBy")]
    public string activatedBy { get; set; }

    /// <summary>
    /// As in Status1, a false value is not written, so a receiver that defaults missing bools to
    /// true would misread an inactive company.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "active")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "active")]
    public bool active { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "certificationStatus")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "certificationStatus")]
    public string certificationStatus { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "createdAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "createdAt")]
    public string createdAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "createdBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "createdBy")]
    public string createdBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "deleted")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deleted")]
    public bool deleted { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "deletedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deletedAt")]
    public string deletedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "deletedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "deletedBy")]
    public string deletedBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "externallyValidated")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "externallyValidated")]
    public bool externallyValidated { get; set; }

    /// <summary>
    /// A string, so whatever timestamp text the source sends is kept as is; compare
    /// Status1.modifiedAt, which needs a JSON number.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "modifiedAt")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "modifiedAt")]
    public string modifiedAt { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "modifiedBy")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "modifiedBy")]
    public string modifiedBy { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "ownership")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "ownership")]
    public string ownership { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "status")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
    public string status { get; set; }
}    

/// <summary>
/// Root of the company graph. Reading a company JSON object fills this object and its nested
/// objects, and under Newtonsoft's default settings keys with no matching member are ignored rather
/// than causing an error.
/// </summary>
[DataContract]
public class Company
{
    [DataMember(EmitDefaultValue = false, Name = "details")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "details")]
    public Details2 details { get; set; }

    /// <summary>
    /// hierarchyId, holdingId and parentId point to other records only as bare id strings, so no
    /// linked record is loaded along with this one.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "hierarchyId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "hierarchyId")]
    public string hierarchyId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "holdingId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "holdingId")]
    public string holdingId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "id")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
    public string id { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "identifier")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "identifier")]
    public Identifier2 identifier { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "ncsId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "ncsId")]
    public string ncsId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "parentId")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "parentId")]
    public string parentId { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "status")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
    public Status2 status { get; set; }
}
#endregion Company Class

#region Preferences Class
/// <summary>
/// Preference flags. Under EmitDefaultValue false each bool set to false is left out when written,
/// so only true flags and a non-null language appear in the output.
/// </summary>
[DataContract]
public class Preferences
{
    [DataMember(EmitDefaultValue = false, Name = "enableConsole")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "enableConsole")]
    public bool enableConsole { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "hidden")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "hidden")]
    public bool hidden { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "invoiceRecipient")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "invoiceRecipient")]
    public bool invoiceRecipient { get; set; }

    /// <summary>
    /// Free-text language value with no check against a fixed list.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "language")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "language")]
    public string language { get; set; }
}
#endregion Preferences Class

#region InvoicesReject Class
/// <summary>
/// Plain class without DataContract, so Newtonsoft writes the property name "description" as the
/// key. Under default settings a null description is written as null rather than omitted.
/// </summary>
public class InvoicesReject
{
    public string description { get; set; }
}
#endregion InvoicesReject Class

#region UploadInvoices Class
/// <summary>
/// Upload request with no attributes on its members, so Newtonsoft uses the C# property names as
/// keys and, with default settings, writes null members as null.
/// </summary>
public class InvoicesUpload
{
    public string transmitterId { get; set; }
    public string packageId { get; set; }
    public string recipientId { get; set; }
    public string senderId { get; set; }
    public string batchId { get; set; }
    public string flowType { get; set; }
    public string fileName { get; set; }
    public string annotation { get; set; }
    /// <summary>
    /// The file body travels as one string inside the JSON, so the whole payload is held in memory
    /// while it is serialized.
    /// </summary>
    public string content { get; set; }
    public string hubId { get; set; }
    public string category { get; set; }
    /// <summary>
    /// Nested object serialized under "extraData". Its own attributes decide which of its keys
    /// appear.
    /// </summary>
    public Extradata extraData { get; set; }
    /// <summary>
    /// attachments and notifications are arrays of fileName and content pairs. A null array is
    /// written as null and an empty one as [].
    /// </summary>
    public Attachments[] attachments { get; set; }
    public Notifications[] notifications { get; set; }
}
/// <summary>
/// Mixes null handling: cctAutoUpload and the two dotted keys are written even when null, while
/// email, aziendaDiRiferimento and flowType are omitted when null.
/// </summary>
public class Extradata
{
    public string cctAutoUpload { get; set; }

    /// <summary>
    /// The key contains a dot and is a single flat JSON name, not a nested object. The C# property
    /// name differs from it because a dot cannot appear in an identifier.
    /// </summary>
    [Newtonsoft.Json.JsonProperty(PropertyName = "fatturaEmessa.PeriodoImposta")]
    public string fatturaEmessaPeriodoImposta { get; set; }

    [Newtonsoft.Json.JsonProperty(PropertyName = "fatturaEmessa.dataEmissione")]
    public string fatturaEmessaDataEmissione { get; set; }

    [Newtonsoft.Json.JsonProperty(PropertyName = "email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string email { get; set; }

    [Newtonsoft.Json.JsonProperty(PropertyName = "aziendaDiRiferimento", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string aziendaDiRiferimento { get; set; }

    /// <summary>
    /// Same key name as InvoicesUpload.flowType but a separate value one level deeper, inside
    /// extraData; setting one does not set the other.
    /// </summary>
    [Newtonsoft.Json.JsonProperty(PropertyName = "flowType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string flowType { get; set; }
}
/// <summary>
/// Same two members as Notifications, but a separate type, so one array cannot hold the other's
/// instances.
/// </summary>
public class Attachments
{
    public string fileName { get; set; }
    public string content { get; set; }
}
/// <summary>
/// Paired with Attachments in shape; each entry carries its own file name and string content.
/// </summary>
public class Notifications
{
    public string fileName { get; set; }
    public string content { get; set; }
}
#endregion UploadInvoices Class

#region Invoices Class
/// <summary>
/// Paged list envelope. The leading underscores of "_embedded" and "_links" exist only in the
/// attribute names, while the C# properties use plain names. Because the class carries
/// DataContract, only members marked DataMember are serialized.
/// </summary>
[DataContract]
public class InvoicesListDto
{
    /// <summary>
    /// If the payload has no "_embedded" key, Embedded stays null, so callers reading
    /// Embedded.invoiceList need a null check at both levels.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "_embedded")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "_embedded")]
    public Embedded Embedded { get; set; }

    [DataMember(EmitDefaultValue = false, Name = "page")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "page")]
    public Page Page { get; set; }

    /// <summary>
    /// Bound to the "_links" key; the property and its type share the name links as written.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "_links")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "_links")]
    public links links { get; set; }
}
[DataContract]
public class Embedded
{
    /// <summary>
    /// List&lt;Invoice&gt; is the reason System.Collections.Generic is imported. When reading,
    /// Newtonsoft builds a new list from the JSON array, and an empty array gives an empty list
    /// rather than null.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Name = "invoiceList")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "invoiceList")]
    public List<Invoice> invoiceList { get; set; }
}
#endregion Invoices Class
