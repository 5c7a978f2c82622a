// Example: does what the invoicing program does through COM, against the running stand-in hub
// (stubs/B2BHub). Run from the repository root; the first argument, if any, replaces the sample password.
using System;
using System.IO;
using GALVERIO;

var ws = new MGCLS_B2BWS
{
    ConfigXML = File.ReadAllText("src/b2b.config.xml"),
    Username = "erp",
    Password = args.Length > 0 ? args[0] : "erp-secret",
    ApplicationVersion = "Example 1.0",
    AgyoId = "AZ-ROSSI"
};
string version = "", token = "", error = "";
ws.Login(ref version, ref token, ref error);
if (token == "")
{
    Console.WriteLine("Login: " + error);
    return 1;
}
Console.WriteLine("Service version: " + version);

// a small FatturaPA invoice from Rossi S.r.l. to Bianchi Mario
string folder = Path.GetTempPath(), fileName = "IT01234567890_00001.xml";
File.WriteAllText(Path.Combine(folder, fileName),
    "<p:FatturaElettronica versione=\"FPR12\" xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\">"
    + "<FatturaElettronicaBody><DatiGenerali><DatiGeneraliDocumento><TipoDocumento>TD01</TipoDocumento><Divisa>EUR</Divisa>"
    + "<Data>2026-12-10</Data><Numero>1</Numero></DatiGeneraliDocumento></DatiGenerali></FatturaElettronicaBody></p:FatturaElettronica>");
string hubId = "";
ws.UploadFile("SDI", folder, fileName, "XML", "AZ-ROSSI", "AZ-BIANCHI", new DateTime(2026, 12, 10), new DateTime(2026, 12, 10),
              "2026", "1", "", "", 0, "", ref hubId, ref error, "", "", "");
Console.WriteLine(hubId == "" ? "UploadFile: " + error : "Uploaded: " + hubId);

string hubTime = "", hubDescription = "", hubStatus = "", extTime = "", extId = "", extStatus = "", extDescription = "";
ws.FileStatus(hubId, ref hubTime, ref hubDescription, ref hubStatus, ref extTime, ref extId, ref extStatus, ref extDescription, ref error);
Console.WriteLine($"FileStatus: HUB {hubStatus} ({hubDescription}) {hubTime}; SDI {extStatus} ({extDescription}) id {extId} {extTime}");

ws.Terminate();
return 0;
