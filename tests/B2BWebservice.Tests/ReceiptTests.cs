/*
 * Checks ListReceipts and ReceiptDownload against the three receipts in the fixture data. R1 dates
 * from 2026-11-10 and R2 from 2026-12-03, so a list for AZ-A since 2026-11-15 keeps only R2. R3
 * belongs to AZ-B and never shows up in AZ-A's lists.
 */
namespace B2BWebservice.Tests;

public class ReceiptTests(HubFixture hub) : IClassFixture<HubFixture>
{
    static string[] Receipts(MGCLS_B2BWS ws, string owner, DateTime from)
    {
        MGCLS_COLLECTIONS receipts = null;
        string error = "";
        ws.ListReceipts(owner, from, ref receipts, ref error);
        Assert.Equal("", error);
        return Enumerable.Range(0, receipts.Count).Select(i => ((MGCLS_B2BRECEIPT)receipts.Item(i)).hubId).ToArray();
    }

    [Fact]
    public void ListReceipts_gives_the_owner_s_receipts_since_the_date()
    {
        var ws = hub.LoggedIn();
        Assert.Equal(["R1", "R2"], Receipts(ws, "AZ-A", new DateTime(2026, 1, 1)));
        Assert.Equal(["R2"], Receipts(ws, "AZ-A", new DateTime(2026, 11, 15)));

        MGCLS_COLLECTIONS receipts = null;
        string error = "";
        ws.ListReceipts("AZ-A", new DateTime(2026, 11, 15), ref receipts, ref error);
        var r2 = (MGCLS_B2BRECEIPT)receipts.Item(0);
        // lastTimestamp is expected as the hub's millisecond value in text form, not as a date.
        Assert.Equal(("AZ-A", "RT1", 2L, 200L, "1796288400000", "SENT"), (r2.ownerId, r2.deviceId, r2.progressiveId, r2.totalAmount, r2.lastTimestamp, r2.StatusHubName));
    }

    [Fact]
    public void ReceiptDownload_gives_the_receipt_xml_and_an_error_for_an_unknown_id()
    {
        var ws = hub.LoggedIn();
        string xml = "", error = "";
        ws.ReceiptDownload("R3", ref xml, ref error);
        Assert.Equal(("<r>3</r>", ""), (xml, error));

        ws.ReceiptDownload("R9", ref xml, ref error);
        Assert.Equal("", xml);
        Assert.Contains("R9", error);
    }
}
