/*
 * Tests the hub web service's sending-side calls: uploading XML and CSV files, reading status and
 * detail, finding documents by number, replacing a document through a retry id, listing changes
 * since a date and summarizing a company. Each test logs in through the shared HubFixture, uploads
 * with HubFixture.Upload and reads results back through ref parameters. On success error stays
 * empty; on failure it carries a message. xUnit gives every test in the class the same HubFixture
 * instance, and each test uses its own document numbers or sender and recipient pairs.
 */
namespace B2BWebservice.Tests;

public class SendingTests(HubFixture hub) : IClassFixture<HubFixture>
{
    [Fact]
    public void UploadFile_gives_the_hub_id_and_FileStatus_the_HUB_and_SDI_status()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string hubId = HubFixture.Upload(ws, "AZ-A", "AZ-B", "1", ref error);
        Assert.Equal("", error);
        Assert.Equal(("UPLOADED", "DELIVERED", "Consegnato al destinatario"), HubFixture.Status(ws, hubId));

        string hubTime = "", hubDescription = "", hubStatus = "", extTime = "", extId = "", extStatus = "", extDescription = "";
        // An unknown hub id must produce an error that names the id.
        ws.FileStatus("nope", ref hubTime, ref hubDescription, ref hubStatus, ref extTime, ref extId, ref extStatus, ref extDescription, ref error);
        Assert.Contains("nope", error);
    }

    [Fact]
    public void UploadFile_refuses_a_missing_file_and_an_unknown_sender()
    {
        var ws = hub.LoggedIn();
        string hubId = "x", error = "";
        // hubId starts as "x", so the empty-string check below proves the failed call cleared it.
        ws.UploadFile("SDI", Path.GetTempPath(), "missing.xml", "XML", "AZ-A", "AZ-B", DateTime.Today, DateTime.Today, "2026", "1",
                      "", "", 0, "", ref hubId, ref error, "", "", "");
        Assert.Equal("", hubId);
        Assert.Contains("missing.xml", error);

        error = "";
        // AZ-X is not a sender on the hub, so the upload returns an empty id and a two-line error
        // joined by Environment.NewLine.
        Assert.Equal("", HubFixture.Upload(ws, "AZ-X", "AZ-B", "1", ref error));
        Assert.Equal("Documento non valido" + Environment.NewLine + "senderId: mittente sconosciuto sull'hub", error);
    }

    /// <summary>
    /// Lists documents from AZ-A to AZ-B by number and the date 2026-12-10, which is the
    /// FileDocData that uploads carry in the StatusDetail test. It asserts that no error occurred
    /// and returns the hub ids.
    /// </summary>
    static string[] ByNumber(MGCLS_B2BWS ws, string number)
    {
        MGCLS_COLLECTIONS documenti = null;
        string error = "";
        ws.ListFilesFromNumDoc("AZ-A", "AZ-B", number, true, "2026-12-10", ref documenti, ref error);
        Assert.Equal("", error);
        return HubFixture.HubIds(documenti);
    }

    [Fact]
    public void ListFilesFromNumDoc_finds_the_document_by_number_and_date()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string hubId = HubFixture.Upload(ws, "AZ-A", "AZ-B", "N-7", ref error);
        // N-8 has the same sender and recipient, so the search must filter on the number to return
        // only the N-7 id.
        HubFixture.Upload(ws, "AZ-A", "AZ-B", "N-8", ref error);
        Assert.Equal([hubId], ByNumber(ws, "N-7"));
    }

    [Fact]
    public void UploadFile_with_HubIdRetry_replaces_the_document()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string hubId = HubFixture.Upload(ws, "AZ-A", "AZ-B", "R-1", ref error);
        // Passing the earlier hub id as retry keeps that id, and number R-1 no longer matches any
        // document; R-2 now sits under the old id.
        Assert.Equal(hubId, HubFixture.Upload(ws, "AZ-A", "AZ-B", "R-2", ref error, retry: hubId));
        Assert.Empty(ByNumber(ws, "R-1"));
        Assert.Equal([hubId], ByNumber(ws, "R-2"));
    }

    [Fact]
    public void UploadFileCSV_uploads_the_csv_for_the_sender()
    {
        var ws = hub.LoggedIn();
        // The CSV is written into the temp folder because UploadFileCSV reads the file from a
        // folder and a file name.
        File.WriteAllText(Path.Combine(Path.GetTempPath(), "fatture.csv"), "numero;data\n1;2026-12-10\n");
        string hubId = "", error = "", extFileName = "";
        int extFileId = 0;
        ws.UploadFileCSV(Path.GetTempPath(), "fatture.csv", "AZ-A", ref hubId, ref error);
        MGCLS_B2BDOCUMENTO documento = null;
        MGCLS_COLLECTIONS eventi = null;
        ws.StatusDetail(hubId, ref documento, ref extFileName, ref extFileId, ref eventi, ref error);
        Assert.Equal(("", "AZ-A", "CSV", "fatture.csv"), (error, documento.SenderId, documento.FileType, documento.FileName));
    }

    [Fact]
    public void StatusDetail_gives_the_document_its_SDI_file_and_its_events()
    {
        var ws = hub.LoggedIn();
        string error = "", extFileName = "";
        // With autoCct set to 1, a CCT_UPLOADED event falls between UPLOADED and DELIVERED, as the
        // event check below expects.
        string hubId = HubFixture.Upload(ws, "AZ-A", "AZ-B", "D-1", ref error, autoCct: 1);
        MGCLS_B2BDOCUMENTO d = null;
        MGCLS_COLLECTIONS eventi = null;
        int extFileId = 0;
        ws.StatusDetail(hubId, ref d, ref extFileName, ref extFileId, ref eventi, ref error);
        Assert.Equal("", error);
        // The SDI id must equal extFileId as text, and the SDI file name below is built from the
        // same number.
        Assert.Equal(("AZ-A", "Alfa S.r.l.", "AZ-B", "SDI", "D-1", new DateTime(2026, 12, 10), "CCT_UPLOADED", d.SdiId),
                     (d.SenderId, d.SenderName, d.RecipientId, d.FlowType, d.FileDocNum, d.FileDocData, d.StatusNameCCT, extFileId.ToString()));
        Assert.Equal($"ITVATA_{extFileId}.xml", extFileName);
        Assert.True(d.FileSize > 0 && d.DataConsegna > new DateTime(2026, 1, 1));
        Assert.Equal(["UPLOADED", "CCT_UPLOADED", "DELIVERED"], Enumerable.Range(0, eventi.Count).Select(i => ((MGCLS_B2BDOCUMENTO)eventi.Item(i)).StatusName));
    }

    [Fact]
    public void ListChangesFrom_follows_the_pages_and_moves_the_date_to_the_newest_change()
    {
        var ws = hub.LoggedIn();
        // The start is one second back so the three uploads come after it; passiveFrom copies it
        // for the recipient-side query.
        DateTime from = DateTime.UtcNow.AddSeconds(-1), passiveFrom = from;
        string error = "";
        string[] sent = [HubFixture.Upload(ws, "AZ-B", "AZ-C", "L-1", ref error), HubFixture.Upload(ws, "AZ-B", "AZ-C", "L-2", ref error),
                         HubFixture.Upload(ws, "AZ-B", "AZ-C", "L-3", ref error)];
        string[] rejected = [sent[1]];
        ws.RejectFile(ref rejected, "importo errato", ref error);
        string[] ids = null;
        int count = 0;
        MGCLS_COLLECTIONS documenti = null, errori = null;
        // All three uploads come back in upload order, and only the rejected one appears in
        // errori.
        ws.ListChangesFrom(true, "AZ-B", ref from, ref ids, ref count, ref documenti, ref errori, ref error);
        Assert.Equal(("", 3, 3), (error, count, documenti.Count));
        Assert.Equal(sent, ids);
        Assert.Equal(rejected, HubFixture.HubIds(errori));

        // The first call moved from up to the newest change, so repeating it finds nothing.
        ws.ListChangesFrom(true, "AZ-B", ref from, ref ids, ref count, ref documenti, ref errori, ref error);
        Assert.Equal(0, count);
        // The recipient AZ-C, queried as passive, sees the same three documents.
        ws.ListChangesFrom(false, "AZ-C", ref passiveFrom, ref ids, ref count, ref documenti, ref errori, ref error);
        Assert.Equal(sent, ids);
    }

    [Fact]
    public void CompanyOverview_says_what_the_company_sent_received_and_had_rejected()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string[] ids = [HubFixture.Upload(ws, "AZ-C", "AZ-A", "O-1", ref error)];
        // The flags start opposite to their expected values, so the assertion proves the call
        // overwrites each one.
        bool active = false, passive = true, rejected = true;
        DateTime dataAttive = default, dataPassive = default, dataRespinte = default;
        ws.CompanyOverview("AZ-C", ref active, ref passive, ref rejected, ref dataAttive, ref dataPassive, ref dataRespinte, ref error);
        Assert.Equal((true, false, false, ""), (active, passive, rejected, error));
        Assert.True(dataAttive > DateTime.UtcNow.AddMinutes(-1));

        // Rejecting the only upload sets the rejected flag and gives it the same date as the sent
        // document.
        ws.RejectFile(ref ids, "non dovuta", ref error);
        ws.CompanyOverview("AZ-C", ref active, ref passive, ref rejected, ref dataAttive, ref dataPassive, ref dataRespinte, ref error);
        Assert.True(rejected);
        Assert.Equal(dataAttive, dataRespinte);
    }
}
