/*
 * Declares an error reply with string status, code, timestamp and message, plus a SubErrors list
 * whose RejectedValue is typed object so any value type fits.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ErrorResponse
{
    public string Status { get; set; }

    public string Code { get; set; }

    public string Timestamp { get; set; }

    public string Message { get; set; }

    public List<SubError> SubErrors { get; set; }
}

public class SubError
{   
    public string Object{ get; set; }

    public string Field { get; set; }

    public object RejectedValue { get; set; }

    public string Message{ get; set; }
}
