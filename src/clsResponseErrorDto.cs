/*
 * Declares an error reply with status, code, timestamp and message as strings, plus a suberrors
 * array naming each rejected object, field, value and message.
 */
using System.Runtime.Serialization;

[DataContract]
public class ResponseErrorDto
{    
    public string status { get; set; }
    public string code { get; set; }
    public string timestamp { get; set; }
    public string message { get; set; }
    public subErrors[] suberrors { get; set; }
}

[DataContract]
public class subErrors
{
    public string @object { get; set; }
    public string field { get; set; }
    public string rejectedValue { get; set; }
    public string message { get; set; }
}
