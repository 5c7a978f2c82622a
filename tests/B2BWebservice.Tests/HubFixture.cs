/*
 * Gives each test class its own hub, started in this process with the data below, plus helpers
 * that sign in, upload an invoice, list hub ids and read a status. xUnit builds one HubFixture per
 * class that declares IClassFixture<HubFixture>. So the documents uploaded in one class share a
 * single in-memory hub. Dispose stops that hub when the class is done.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;

namespace B2BWebservice.Tests;

// Starts the stand-in hub in-process on a free 127.0.0.1 port with a data file of its own.
public sealed class HubFixture : IDisposable
{
    /// <summary>
    /// Times are Unix milliseconds. 1796115600000 is 2026-12-01 09:00 UTC, 1793610000000 is
    /// 2026-11-02 09:00 UTC, 1794301200000 is 2026-11-10 09:00 UTC and 1796288400000 is 2026-12-03
    /// 09:00 UTC. The tests' date filters fall between these values.
    /// </summary>
    const string Data = """
    { "version": "test-1",
      "users": [ { "id": "erp", "secret": "pw" } ],
      "companies": [
        { "id": "AZ-A", "identifier": { "taxId": "TXA", "vatNumber": "VATA", "taxRegion": "IT" }, "status": { "active": true, "modifiedAt": 1796115600000 },
          "details": { "description": "Alfa S.r.l.", "classifier": "COMPANY", "addresses": [ { "streetName": "Via Roma", "streetNumber": "1", "city": "Milano", "province": "MI", "zipCode": "20121", "country": "IT" } ] } },
        { "id": "UF-A", "parentId": "AZ-A", "status": { "active": true, "modifiedAt": 1796115600000 },
          "details": { "description": "Alfa Torino", "addresses": [ { "city": "Torino" } ] } },
        { "id": "AZ-B", "identifier": { "taxId": "TXB", "vatNumber": "VATB", "taxRegion": "IT" }, "status": { "modifiedAt": 1793610000000 }, "details": { "description": "Beta" } },
        { "id": "AZ-C", "identifier": { "taxId": "TXC", "vatNumber": "VATC", "taxRegion": "IT" }, "status": { "modifiedAt": 1793610000000 }, "details": { "description": "Gamma" } } ],
      "receipts": [
        { "hubId": "R1", "ownerId": "AZ-A", "deviceId": "RT1", "progressiveId": 1, "totalAmount": 100, "lastTimestamp": 1794301200000, "statusHubName": "SENT", "content": "<r>1</r>" },
        { "hubId": "R2", "ownerId": "AZ-A", "deviceId": "RT1", "progressiveId": 2, "totalAmount": 200, "lastTimestamp": 1796288400000, "statusHubName": "SENT", "content": "<r>2</r>" },
        { "hubId": "R3", "ownerId": "AZ-B", "deviceId": "RT2", "progressiveId": 1, "totalAmount": 300, "lastTimestamp": 1796288400000, "statusHubName": "SENT", "content": "<r>3</r>" } ] }
    """;

    readonly WebApplication app;
    public readonly string Config;

    public HubFixture()
    {
        // Binding to port 0 lets the operating system choose a free port. The listener is stopped
        // right away so that the hub can bind the same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The port in the file name keeps fixtures running in parallel from writing the same data
        // file.
        string data = Path.Combine(Path.GetTempPath(), $"hub-data-{port}.json");
        File.WriteAllText(data, Data);
        app = B2BHub.Hub.Create(["--urls", $"http://127.0.0.1:{port}", "--data", data]);
        app.StartAsync().GetAwaiter().GetResult();
        // This XML is what MGCLS_B2BWS reads as ConfigXML, so the client talks to this hub and no
        // other.
        Config = $"<B2BWS><BaseUrl>http://127.0.0.1:{port}/</BaseUrl></B2BWS>";
    }

    /// <summary>
    /// The default password "pw" matches the single user in Data. A test passes another value to
    /// make the sign-in fail.
    /// </summary>
    public MGCLS_B2BWS Client(string password = "pw") =>
        new() { ConfigXML = Config, Username = "erp", Password = password, AgyoId = "AZ-A", TaxRegion = "IT", ApplicationVersion = "Tests 1.0" };

    public MGCLS_B2BWS LoggedIn()
    {
        var ws = Client();
        string version = "", token = "", error = "";
        ws.Login(ref version, ref token, ref error);
        // Fails the test here if the sign-in reports an error, so later failures cannot come from
        // a missing token.
        Assert.Equal("", error);
        return ws;
    }

    // uploads a small FatturaPA invoice with that number, dated 2026-12-10
    public static string Upload(MGCLS_B2BWS ws, string sender, string recipient, string number, ref string error, short autoCct = 0, string retry = "")
    {
        // A fresh GUID gives each upload its own file name in the temp folder, so uploads never
        // overwrite each other. Only the Numero element differs between invoices, and the hub
        // reads it as docId.
        string folder = Path.GetTempPath(), name = $"IT_{Guid.NewGuid():N}.xml", hubId = "";
        File.WriteAllText(Path.Combine(folder, name), "<p:FatturaElettronica xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\">"
            + $"<FatturaElettronicaBody><DatiGenerali><DatiGeneraliDocumento><Data>2026-12-10</Data><Numero>{number}</Numero>"
            + "</DatiGeneraliDocumento></DatiGenerali></FatturaElettronicaBody></p:FatturaElettronica>");
        // autoCct and retry are passed through as given. The returned hubId stays empty when the
        // upload fails, and error then holds the reason.
        ws.UploadFile("SDI", folder, name, "XML", sender, recipient, new DateTime(2026, 12, 10), new DateTime(2026, 12, 10), "2026", number,
                      "", "", autoCct, retry, ref hubId, ref error, "", "", "");
        return hubId;
    }

    /// <summary>
    /// Collects the HubId of each item in the collection, in the collection's order. The tests
    /// compare these ids with what they uploaded.
    /// </summary>
    public static string[] HubIds(MGCLS_COLLECTIONS documenti) =>
        Enumerable.Range(0, documenti.Count).Select(i => ((MGCLS_B2BDOCUMENTO)documenti.Item(i)).HubId).ToArray();

    /// <summary>
    /// Returns only the HUB status, the SDI status and the SDI description, and asserts that
    /// FileStatus reported no error.
    /// </summary>
    public static (string Hub, string Ext, string ExtDescription) Status(MGCLS_B2BWS ws, string hubId)
    {
        string hubTime = "", hubDescription = "", hubStatus = "", extTime = "", extId = "", extStatus = "", extDescription = "", error = "";
        ws.FileStatus(hubId, ref hubTime, ref hubDescription, ref hubStatus, ref extTime, ref extId, ref extStatus, ref extDescription, ref error);
        Assert.Equal("", error);
        return (hubStatus, extStatus, extDescription);
    }

    public void Dispose() => app.StopAsync().GetAwaiter().GetResult();
}
