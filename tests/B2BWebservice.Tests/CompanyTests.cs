/*
 * Checks the company lookups of MGCLS_B2BWS against the fixture hub's data. getAgyoID must find
 * AZ-B by its tax id TXB and by its VAT number VATB alike, and must answer an unknown code with an
 * empty id and an error naming it. AziendeList must filter on the companies' modifiedAt. AZ-A was
 * changed at 1796115600000 ms, which is 2026-12-01 09:00 UTC. AZ-B and AZ-C were changed at
 * 1793610000000 ms, which is 2026-11-02 09:00 UTC. So a list since 2026-11-15 keeps only AZ-A.
 * UF-A has AZ-A as its parentId, so it must appear as an office under AZ-A and never among the
 * ids.
 */
namespace B2BWebservice.Tests;

public class CompanyTests(HubFixture hub) : IClassFixture<HubFixture>
{
    [Fact]
    public void getAgyoID_finds_the_company_by_tax_id_or_VAT_number()
    {
        var ws = hub.LoggedIn();
        string byTaxId = "", byVat = "", error = "";
        ws.getAgyoID("TXB", ref byTaxId, ref error);
        ws.getAgyoID("VATB", ref byVat, ref error);
        Assert.Equal(("AZ-B", "AZ-B", ""), (byTaxId, byVat, error));
    }

    [Fact]
    public void getAgyoID_of_an_unknown_company_gives_no_id_and_an_error()
    {
        var ws = hub.LoggedIn();
        string agyoId = "x", error = "";
        ws.getAgyoID("NOPE", ref agyoId, ref error);
        Assert.Equal("", agyoId);
        Assert.Contains("NOPE", error);
    }

    [Fact]
    public void AziendeList_gives_the_companies_modified_since_the_date_with_their_offices()
    {
        var ws = hub.LoggedIn();
        string[] ids = null;
        MGCLS_COLLECTIONS aziende = null;
        string error = "";
        ws.AziendeList(new DateTime(2026, 1, 1), ref ids, ref aziende, ref error);
        Assert.Equal(["AZ-A", "AZ-B", "AZ-C"], ids);
        var alfa = (MGCLS_B2BAZIENDA)aziende.Item(0);
        Assert.Equal(("VATA", "TXA", "Alfa S.r.l.", "COMPANY", "Via Roma 1", "Milano", "20121"),
                     (alfa.PartitaIva, alfa.CodiceFiscale, alfa.RagioneSociale, alfa.Tipologia, alfa.Azienda_Sede_Indirizzo, alfa.Azienda_Sede_Citta, alfa.Azienda_Sede_Cap));
        Assert.Equal(new DateTime(2026, 12, 1, 9, 0, 0), alfa.Azienda_DataUltimaModifica);
        var ufficio = (MGCLS_B2BUFFICIO)alfa.Azienda_Uffici.Item(0);
        Assert.Equal((1, "UF-A", "AZ-A", "Alfa Torino", "Torino", true), (alfa.Azienda_Uffici.Count, ufficio.IDUfficio, ufficio.IDAzienda, ufficio.Descrizione, ufficio.Sede_Citta, ufficio.Active));

        ws.AziendeList(new DateTime(2026, 11, 15), ref ids, ref aziende, ref error);
        Assert.Equal(["AZ-A"], ids);
        Assert.Equal("", error);
    }
}
