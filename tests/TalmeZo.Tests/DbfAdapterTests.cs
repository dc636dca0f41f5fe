/*
 * Tests that a folder of dBase tables turns into invoice rows, both end to end and field by field.
 * WriteFolder writes six tables into a new temporary folder with DbfWriter. The first test passes
 * that folder through DbfDataFolderLoader, InvoicesBuilder, ExcelObjectListBuilder and
 * ExcelBuilder, then reads the resulting bytes back with ExcelDataExtractor. The remaining tests
 * skip the loader: Build hands one made-up FacturaContainer to ExcelObjectListBuilder, so that a
 * single field can be varied per case.
 */
using ExcelInvoicesProcessor.Lib.Infrastructure;
using TalmeZo.DataAdapters.DbfAdapter;
using TalmeZo.DataAdapters.DbfAdapter.Models;
using Xunit;

namespace TalmeZo.Tests;

public class DbfAdapterTests
{
    /// <summary>
    /// The six tables for invoice AB123 in RON (its second line deleted) and invoice 2 in EUR, with
    /// two more line notes whose year, month, invoice and position run together alike (2024, 1, 12, 1
    /// and 2024, 11, 2, 1).
    /// </summary>
    private static string WriteFolder()
    {
        // A GUID-named folder gives every call its own tables, so tests that delete or rewrite a
        // table never affect one another.
        var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        // Local helper that writes each table into that folder, so the calls below only name the
        // file.
        void Write(string table, string fields, params object?[][] records) => DbfWriter.Write(Path.Combine(folder, table), fields, records);

        Write("X_NOMENC.DBF", "CODMATPROD C10, DENUMIRE C30", ["CR01", "Cărămidă"], ["TG02", "Ţiglă"], ["SV", "Servicii"]);
        Write("X_PARTEN.DBF", "COD N6, DENUMIRE C30, NRREGCOM C15, LITCF C2, LOCALITATE C20",
            [101, "Client Unu SRL", "J40/1/2020", "RO", "Bucureşti"], [202, "Kunde GmbH", "", "DE", "Berlin"]);
        // Invoice 1 has FCTLIT "AB", FCTNR 123 and a blank CODVALUTA, and the end-to-end test
        // expects number "AB123" in RON at rate 1. Invoice 2 has an empty FCTLIT and a null FCTNR,
        // so it keeps its own number "2", and it is in EUR at 4.975.
        Write("XFACTURI.DBF", "NRFACTURA N8, ANUL N4, LUNA N2, ZIUA N2, CLIENT N6, FCTLIT C5, FCTNR N8, CODVALUTA C3, CURSVALUTA N10.4, TIPFACT C1",
            [1, 2024, 3, 15, 101, "AB", 123, "", null, "F"], [2, 2024, 3, 16, 202, "", null, "EUR", 4.975m, "F"]);
        // A table with columns but no records; it must still exist, because the loader fails when
        // any required table is missing.
        Write("XINFOROE.DBF", "NR_ORDINE C5, INTERVAL C20");
        // Position 2 of invoice 1 carries the deletion flag and is expected to be left out. The
        // EUR line fills VPRETV, VVALOARE and VVALTVAPOZ (10, 100, 19), and the workbook shows
        // those values, while VALTVA 94.53 becomes the VAT in local currency.
        Write("XPOZFACT.DBF", "NRFACTURA N8, POZITIA N3, ANUL N4, LUNA N2, COD C10, DENUMIRE C30, UM C5, CANTITATE N10.3, PRETVINZ N12.4, VALOARE N12.2, PROCTVA N2, VALTVA N12.2, VPRETV N12.4, VVALOARE N12.2, VVALTVAPOZ N12.2",
            [1, 1, 2024, 3, "cr01", "Cărămidă", "BUC", 100, 2.5m, 250, 19, 47.5m, null, null, null],
            [DbfWriter.Deleted, 1, 2, 2024, 3, "TG02", "Ţiglă", "BUC", 10, 5, 50, 19, 9.5m, null, null, null],
            [1, 3, 2024, 3, "TG02", "Ţiglă", "BUC", 20, 4, 80, 19, 15.2m, null, null, null],
            [2, 1, 2024, 3, "SV", "Servicii", "ORE", 10, 49.75m, 497.5m, 19, 94.53m, 10, 100, 19]);
        Write("XEXPLPOZ.DBF", "ANUL N4, LUNA N2, NRFACTURA N8, POZITIA N3, RAND01 C40", [2024, 3, 1, 1, "Paletizat"], [2024, 1, 12, 1, "Ianuarie"], [2024, 11, 2, 1, "Noiembrie"]);
        return folder;
    }

    [Fact]
    public async Task DbfFolder_BecomesAWorkbookTheExcelExtractorReads()
    {
        var folderData = new DbfDataFolderLoader().ReadFromFolder(WriteFolder());
        var invoiceList = new InvoicesBuilder().ConstructInvoiceList(folderData);
        var excelBytes = new ExcelBuilder().BuildExcelFile(new ExcelObjectListBuilder().ConstructExcelObjectList(invoiceList));

        using var stream = new MemoryStream(excelBytes);
        // The ".xls" name is passed as given, and the stream holds the bytes that ExcelBuilder
        // produced.
        var data = (await new ExcelDataExtractor().ExtractData("dbf.xls", stream)).ExcelExtractedData;

        // Three rows, not four: the deleted position is gone. Each total is base plus VAT, for
        // example 250 + 47.5 = 297.5, and 100 + 19 = 119 for the EUR line.
        Assert.Equal(
            new[]
            {
                ("AB123", "Cărămidă", 100m, 2.5m, "RON", 1m, 250m, 47.5m, 297.5m),
                ("AB123", "Ţiglă", 20m, 4m, "RON", 1m, 80m, 15.2m, 95.2m),
                ("2", "Servicii", 10m, 10m, "EUR", 4.975m, 100m, 19m, 119m),
            },
            data.Select(d => (d.InvoiceNumber, d.ProductName, d.Quantity, d.Price, d.CurrencyCode, d.CurrencyRate, d.VatBase, d.VatValue, d.TaxInclusiveAmount)));
        // The Cui joins partner 101's LITCF "RO" with its COD. XFACTURI has no AACONTR, LLCONTR or
        // ZZCONTR columns, so the due date falls back to the invoice date.
        Assert.Equal(("RO101", "Paletizat", new DateTime(2024, 3, 15)), (data[0].Cui, data[0].LineDetails, data[0].InvoiceDueDate));
        Assert.Equal(94.53m, data[2].VatValueLocalCurrency);
    }

    [Theory]
    [InlineData("XINFOROE.DBF", null, "Missing one of the required files")]
    [InlineData("XINFOROE.DBF", "NR_ORDINE C5, NOSUCH C5", "field NOSUCH has no matching property")]
    public void ReadFromFolder_FailsOnAMissingTableOrAnUnknownColumn(string table, string? fields, string message)
    {
        // The first case deletes the table. The second rewrites it with an extra NOSUCH column and
        // one record.
        var folder = WriteFolder();
        if (fields == null) File.Delete(Path.Combine(folder, table));
        else DbfWriter.Write(Path.Combine(folder, table), fields, ["1", "x"]);

        // Assert.Throws requires exactly System.Exception, not a subclass.
        Assert.Contains(message, Assert.Throws<Exception>(() => new DbfDataFolderLoader().ReadFromFolder(folder)).Message);
    }

    /// <summary>
    /// Builds the rows for one invoice with one line: an empty Client, an empty FCTLIT and
    /// CODVALUTA, and a date of 15 March 2024 unless the callback changes it. The notes may be
    /// null.
    /// </summary>
    private static List<ExcelObject> Build(PozitieFactura line, string type = "F", ExplicatiePozitie? notes = null, Action<Factura>? invoice = null)
    {
        var factura = new Factura { FCTLIT = "", CODVALUTA = "", TIPFACT = type, ANUL = 2024, LUNA = 3, ZIUA = 15 };
        invoice?.Invoke(factura);
        return new ExcelObjectListBuilder().ConstructExcelObjectList(
            [new FacturaContainer { Factura = factura, Client = new Client(), Pozitii = [new PozitieContainer { Pozitie = line, ExplicatiePozitie = notes! }] }]);
    }

    [Fact]
    public void TypePInvoices_GiveNoRows() => Assert.Empty(Build(new PozitieFactura { VALOARE = 10 }, "P"));

    /// <summary>
    /// Zero price and quantity use the value as the price with quantity 1. A negative price is made
    /// positive and the sign moves to the quantity (-10 x 3 becomes 10 x -3). A zero quantity
    /// becomes value / price, so 100 / 30 gives 3.333.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 250, 250, 1)]
    [InlineData(-10, 3, -30, 10, -3)]
    [InlineData(30, 0, 100, 30, 3.333)]
    public void PriceAndQuantity_ZeroPriceNegativePriceAndMissingQuantity(double price, double quantity, double value, double expectedPrice, double expectedQuantity)
    {
        // Attribute arguments cannot be decimal, so the cases are written as doubles and cast
        // here.
        var row = Build(new PozitieFactura { PRETVINZ = (decimal)price, CANTITATE = (decimal)quantity, VALOARE = (decimal)value }).Single();
        Assert.Equal(((decimal)expectedPrice, (decimal)expectedQuantity), (row.Price, row.Quantity));
    }

    [Theory]
    [InlineData(0, 9, 9)]
    [InlineData(19, 9, 19)]
    public void VatPercent_TakesTheExceptionRateOnlyWhenTheRateIsZero(long rate, long exceptionRate, int expected) =>
        Assert.Equal(expected, Build(new PozitieFactura { PROCTVA = rate, PRTVAEXCEP = exceptionRate }).Single().VatPercent);

    /// <summary>
    /// Case 1: the notes, then "Aviz expediție 45/3.2024"; the reference is taken from the
    /// invoice's NRAVIZ 7. Case 2: a zero year drops the "/month.year" suffix from both. Case 3: an
    /// AVIZ of 0 gives empty details and no reference.
    /// </summary>
    [Theory]
    [InlineData(45, 2024, "Ambalat", "Ambalat Aviz expediție 45/3.2024", "7/3.2024")]
    [InlineData(45, 0, null, "Aviz expediție 45", "7")]
    [InlineData(0, 2024, null, "", null)]
    public void DespatchNotes_GoToLineDetailsAndTheDespatchReference(long aviz, long year, string? notes, string expectedLine, string? expectedReference)
    {
        // The line and the invoice share the same year and month 3; NRAVIZ is 7 unless AVIZ is 0.
        var row = Build(new PozitieFactura { AVIZ = aviz, AAAVIZ = year, LLAVIZ = 3 }, notes: new ExplicatiePozitie { RAND01 = notes! },
            invoice: f => (f.NRAVIZ, f.AAAVIZ, f.LLAVIZ) = (aviz == 0 ? 0 : 7, year, 3)).Single();
        Assert.Equal((expectedLine, expectedReference), (row.LineDetails, row.DespatchDocumentReference));
    }

    [Theory]
    [InlineData(2024, 4, 14, 2024, 4, 14)]
    [InlineData(0, 0, 0, 2024, 3, 15)]
    [InlineData(2024, 2, 30, 2024, 3, 15)]
    public void DueDate_FallsBackToTheInvoiceDateWhenInvalid(long year, long month, long day, int y, int m, int d) =>
        Assert.Equal(new DateTime(y, m, d), Build(new PozitieFactura(), invoice: f => (f.AACONTR, f.LLCONTR, f.ZZCONTR) = (year, month, day)).Single().InvoiceDueDate);
}
