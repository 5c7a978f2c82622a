/*
 * Drives the recipient's side against the fixture hub: listing by status, confirming downloads,
 * writing files, accepting, rejecting and sending to conservation. Each test uploads its own
 * invoices from AZ-A. Only the first test sends to AZ-C, so AZ-C's lists hold just those three
 * documents. All the other tests use AZ-B.
 */
using System.Text;

namespace B2BWebservice.Tests;

public class ReceivingTests(HubFixture hub) : IClassFixture<HubFixture>
{
    /// <summary>
    /// Lists AZ-C's documents in the given status and returns their hub ids, asserting that no
    /// error came back.
    /// </summary>
    static string[] Received(MGCLS_B2BWS ws, string status)
    {
        MGCLS_COLLECTIONS documenti = null;
        string error = "";
        ws.ListFiles("AZ-C", status, ref documenti, ref error);
        Assert.Equal("", error);
        return HubFixture.HubIds(documenti);
    }

    /// <summary>
    /// Expects exactly one message on the document, then returns it.
    /// </summary>
    static MGCLS_B2BMESSAGE Message(MGCLS_B2BWS ws, string hubId)
    {
        MGCLS_COLLECTIONS messaggi = null;
        string error = "";
        ws.RetrieveMessages(hubId, ref messaggi, ref error);
        Assert.Equal(("", 1), (error, messaggi.Count));
        return (MGCLS_B2BMESSAGE)messaggi.Item(0);
    }

    [Fact]
    public void ListFiles_lists_the_received_documents_in_a_status_until_ConfirmDownload_moves_them_on()
    {
        var ws = hub.LoggedIn();
        string error = "";
        // Three documents are more than the hub's page of two. So the assertion holds only if
        // ListFiles follows the continuation token to the second page, and the order matches the
        // upload order.
        string[] ids = [HubFixture.Upload(ws, "AZ-A", "AZ-C", "1", ref error), HubFixture.Upload(ws, "AZ-A", "AZ-C", "2", ref error),
                        HubFixture.Upload(ws, "AZ-A", "AZ-C", "3", ref error)];
        Assert.Equal(ids, Received(ws, "DELIVERED"));

        // Confirming sets the SDI status AUTHORIZING_UPLOAD_FOR_OTHER_RECIPIENT on each document.
        // That moves all three out of the DELIVERED list.
        ws.ConfirmDownload(ref ids, ref error);
        Assert.Equal("", error);
        Assert.Empty(Received(ws, "DELIVERED"));
        Assert.Equal(ids, Received(ws, "AUTHORIZING_UPLOAD_FOR_OTHER_RECIPIENT"));
    }

    [Fact]
    public void DownloadFiles_writes_the_files_and_puts_an_unknown_id_among_the_errors()
    {
        var ws = hub.LoggedIn();
        string error = "", folder = Directory.CreateTempSubdirectory().FullName;
        // "nope" is not a hub id, so the hub leaves it out of its answer. It must show up in
        // errori while the other two are written.
        string[] ids = [HubFixture.Upload(ws, "AZ-A", "AZ-B", "F-1", ref error), "nope", HubFixture.Upload(ws, "AZ-A", "AZ-B", "F-2", ref error)];
        string[] names = null;
        MGCLS_COLLECTIONS documenti = null, errori = null;
        ws.DownloadFiles(ref ids, folder, ref documenti, ref errori, ref error, ref names);
        Assert.Equal("", error);
        Assert.Equal([ids[0], ids[2]], HubFixture.HubIds(documenti));
        var secondo = (MGCLS_B2BDOCUMENTO)documenti.Item(1);
        // names[1] is expected to be the file of the second document found, and its bytes must
        // equal that document's Content.
        Assert.Equal(secondo.Content, File.ReadAllBytes(Path.Combine(folder, names[1])));
        Assert.Contains("<Numero>F-2</Numero>", Encoding.UTF8.GetString(secondo.Content));
        var errore = (MGCLS_B2BDOCUMENTO)errori.Item(0);
        Assert.Equal((1, "nope"), (errori.Count, errore.HubId));
        Assert.Contains("non trovato", errore.ErrorReason);
    }

    [Fact]
    public void AcceptFile_is_seen_by_the_sender_in_FileStatus_and_RetrieveMessages()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string[] ids = [HubFixture.Upload(ws, "AZ-A", "AZ-B", "A-1", ref error)];
        ws.AcceptFile(ref ids, ref error);
        Assert.Equal("ACCEPTED_RESPONSE_UPLOADED", HubFixture.Status(ws, ids[0]).Ext);
        var messaggio = Message(ws, ids[0]);
        // Name is expected to carry the outcome code EC01, and Size the byte length of the
        // downloaded XML.
        Assert.Equal((ids[0], "EC01", "EC", messaggio.Content.Length), (messaggio.HubId, messaggio.Name, messaggio.Type, (int)messaggio.Size));
        Assert.Contains("<Esito>EC01</Esito>", Encoding.UTF8.GetString(messaggio.Content));
    }

    [Fact]
    public void RejectFile_keeps_the_reason_in_the_status_and_in_the_message()
    {
        var ws = hub.LoggedIn();
        string error = "";
        string[] ids = [HubFixture.Upload(ws, "AZ-A", "AZ-B", "J-1", ref error), "nope"];
        ws.RejectFile(ref ids, "Fattura già pagata", ref error);
        // For a failing id, the error is the id, a colon and the hub's 404 message. The valid id
        // in the same call is still rejected.
        Assert.Equal("nope: Documento nope non trovato sull'hub", error);
        Assert.Equal(("REJECTED_RESPONSE_UPLOADED", "Fattura già pagata"), (HubFixture.Status(ws, ids[0]).Ext, HubFixture.Status(ws, ids[0]).ExtDescription));
        var messaggio = Message(ws, ids[0]);
        Assert.Equal(("EC02", "Fattura già pagata"), (messaggio.Name, messaggio.Description));
        Assert.Contains("<Descrizione>Fattura già pagata</Descrizione>", Encoding.UTF8.GetString(messaggio.Content));
    }

    [Fact]
    public void send_CCT_UPLOAD_sends_the_invoice_to_conservation()
    {
        var ws = hub.LoggedIn();
        string error = "", extFileName = "";
        string hubId = HubFixture.Upload(ws, "AZ-A", "AZ-B", "C-1", ref error);
        // The hub writes the registration date as yyyy-MM-dd in the CCT_UPLOADED description,
        // which the assertion below reads back.
        ws.send_CCT_UPLOAD(hubId, "57", new DateTime(2026, 12, 12), "2026", ref error);
        MGCLS_B2BDOCUMENTO d = null;
        MGCLS_COLLECTIONS eventi = null;
        int extFileId = 0;
        ws.StatusDetail(hubId, ref d, ref extFileName, ref extFileId, ref eventi, ref error);
        Assert.Equal(("", "CCT_UPLOADED", "CCT_UPLOADED"), (error, d.StatusNameCCT, d.StatusName));
        Assert.Contains("registrazione 57 del 2026-12-12, esercizio 2026", d.StatusDescr);
        // The CCT event is the latest HUB event, so the general status and the CCT status must
        // carry the same time.
        Assert.Equal(d.StatusDate, d.StatusDateCCT);

        ws.send_CCT_UPLOAD("nope", "57", DateTime.Today, "2026", ref error);
        Assert.Equal("Documento nope non trovato sull'hub", error);
    }
}
