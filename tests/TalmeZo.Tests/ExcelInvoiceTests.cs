/*
 * Tests the path from a spreadsheet to UBL XML. Workbook writes an in-memory xlsx with ClosedXML.
 * Process runs ExcelDataExtractor and then ExcelDataProcessor with a DataValidator. Map hands a
 * processed invoice, a fixed supplier and one registry record to UblDataMapper, and UblGenerator
 * turns the result into XML bytes. The cases cover header checks, empty required cells, the
 * tolerance on totals, CUI and CNP control keys, address rules for a buyer taken only from the
 * sheet, Bucharest sectors, type 381 and foreign currency.
 */
using System.Xml.Linq;
using ClosedXML.Excel;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Internal;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using Xunit;

namespace TalmeZo.Tests;

/// <summary>
/// Spreadsheet to checked invoices to UBL XML, through the library classes as MainForm joins them.
/// </summary>
public class ExcelInvoiceTests
{
    /// <summary>
    /// The default CUI in Row, equal to BuyerInRegistry.Cui, so that Map finds registry data for
    /// the buyer.
    /// </summary>
    private const string Buyer = "14587232";
    /// <summary>
    /// UBL namespaces used to look up elements in the generated XML.
    /// </summary>
    private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

    /// <summary>
    /// The 29 column titles in the order the extractor expects. Row fills the same columns, with
    /// index 3 as the CUI, 4 as the invoice number, 7 as the product, 12 as the currency code and
    /// 28 as the type code.
    /// </summary>
    private static readonly string[] Header =
    [
        "Client name", "Client code", "Tax Number / PIN", "VAT Number", "Invoice No", "Invoice date", "Invoice due date",
        "Product name", "Product code", "Quantity", "Measure", "Price", "Currency code", "Currency rate", "VAT percent",
        "VAT base", "VAT value", "Total Including VAT", "Invoice currency", "VAT value RON", "Line details", "Invoice details",
        "City", "Street", "County", "Country", "Despatch", "Standard code", "Type code"
    ];

    /// <summary>
    /// The buyer's registry record; its street, city and CJ plate code end up in the XML buyer
    /// address.
    /// </summary>
    private static readonly AnafCuiDetailsOutcome BuyerInRegistry = new()
    {
        Cui = 14587232, CompanyName = "MOARA SOMESANA SRL", RegComNo = "J12/345/2001", Address = "Str. Fabricii nr. 5",
        CityName = "Mun. Cluj-Napoca", CityCode = "54975", CountyName = "CLUJ", CountyCode = "12", CountyCarPlateCode = "CJ", IsVatPayer = true
    };

    /// <summary>One sheet row; the VAT base and value default to price x quantity at the VAT percent.</summary>
    private static object?[] Row(string cui = Buyer, string invoice = "F-100", string product = "Servicii", double qty = 2, double price = 50,
        double vatPercent = 19, double? vatBase = null, double? vat = null, string currency = "RON", double rate = 1, string? invoiceCurrency = null,
        string? city = null, string? street = null, string? county = null, string? country = null, string? type = null) =>
    [
        "Client SRL", "C01", "J12/345/2001", cui, invoice, new DateTime(2026, 12, 1), new DateTime(2026, 12, 31),
        product, "P1", qty, "buc", price, currency, rate, vatPercent, vatBase ?? price * qty, vat ?? (vatBase ?? price * qty) * vatPercent / 100, null,
        invoiceCurrency, null, null, null, city, street, county, country, null, null, type
    ];

    private static MemoryStream Workbook(string[] header, params object?[][] rows)
    {
        using var workbook = new XLWorkbook();
        var sheet = workbook.AddWorksheet("Invoices");
        foreach (var (values, r) in rows.Prepend(header).Select((v, i) => (v, i + 1)))
            for (var c = 0; c < values.Length; c++)
                sheet.Cell(r, c + 1).Value = XLCellValue.FromObject(values[c]);
        var stream = new MemoryStream();
        workbook.SaveAs(stream);
        // Rewinds the stream so the extractor reads it from the start.
        stream.Position = 0;
        return stream;
    }

    private static async Task<ProcessedExcelExtractedDataOutcome> Process(params object?[][] rows)
    {
        var extracted = await new ExcelDataExtractor().ExtractData("december.xlsx", Workbook(Header, rows));
        return new ExcelDataProcessor(new DataValidator()).ProcessExcelData(extracted, 6, 7, 4);
    }

    /// <summary>
    /// Expects exactly one processed invoice and maps it with the registry buyer.
    /// </summary>
    private static async Task<InvoiceType> Map(params object?[][] rows) => Map((await Process(rows)).ProcessedExcelExtractedData.Single(), BuyerInRegistry);

    private static InvoiceType Map(ProcessedExcelExtractedData data, AnafCuiDetailsOutcome anaf) => new UblDataMapper().MapData(data, new SupplierDetails
    {
        FiscalCode = "RO12345674", OrganizationName = "Furnizor SRL", CountryCode = "RO", AddressCountrySubentity = "CJ",
        AddressCityName = "Cluj-Napoca", AddressStreetName = "Str. Motilor 1", BankAccount = "RO49 AAAA 1B31 0075 9384 0000", BankName = "Banca"
    }, [anaf]).Invoice;

    /// <summary>
    /// The message of the only failed invoice, or null when nothing failed.
    /// </summary>
    private static string? Error(ProcessedExcelExtractedDataOutcome outcome) => outcome.FailedExcelExtractedData.SingleOrDefault()?.Exception?.Message;

    [Fact]
    public async Task ExcelFile_BecomesUblInvoiceXml()
    {
        // Both rows share invoice F-100, so they make one invoice: 100 at 19% plus 200 at 9% gives
        // 300 + 37 = 337.
        var processed = await Process(Row(), Row(product: "Licenta", qty: 1, price: 200, vatPercent: 9));
        var invoice = processed.ProcessedExcelExtractedData.Single();
        // The generator returns bytes, which are decoded as UTF-8 before parsing.
        var xml = XDocument.Parse(System.Text.Encoding.UTF8.GetString(await new UblGenerator().GenerateInvoiceXmlContent(Map(invoice, BuyerInRegistry))));

        Assert.Equal("december.xlsx", processed.SanitizedFileName);
        Assert.Equal((300m, 37m, 337m), (invoice.InvoiceData.FooterData.TotalWithoutVatValue, invoice.InvoiceData.FooterData.TotalVatValue, invoice.InvoiceData.FooterData.TotalValue));
        Assert.Equal(XName.Get("Invoice", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"), xml.Root!.Name);
        Assert.Equal("F-100", xml.Root.Element(Cbc + "ID")!.Value);
        var buyer = xml.Root.Element(Cac + "AccountingCustomerParty")!.Element(Cac + "Party")!;
        Assert.Equal("MOARA SOMESANA SRL", buyer.Element(Cac + "PartyLegalEntity")!.Element(Cbc + "RegistrationName")!.Value);
        // The buyer address comes from the registry; CountrySubentity joins "RO" with the plate
        // code CJ.
        Assert.Equal(("Str. Fabricii nr. 5", "Mun. Cluj-Napoca", "RO-CJ"), (buyer.Descendants(Cbc + "StreetName").Single().Value, buyer.Descendants(Cbc + "CityName").Single().Value, buyer.Descendants(Cbc + "CountrySubentity").Single().Value));
        Assert.Equal(337m, decimal.Parse(xml.Root.Element(Cac + "LegalMonetaryTotal")!.Element(Cbc + "PayableAmount")!.Value));
        Assert.Equal(37m, decimal.Parse(xml.Root.Element(Cac + "TaxTotal")!.Element(Cbc + "TaxAmount")!.Value));
        // Invoice lines keep sheet order, and each line amount is quantity x price.
        Assert.Equal([("Servicii", 2m, 100m), ("Licenta", 1m, 200m)], xml.Root.Elements(Cac + "InvoiceLine").Select(l =>
            (l.Element(Cac + "Item")!.Element(Cbc + "Name")!.Value, decimal.Parse(l.Element(Cbc + "InvoicedQuantity")!.Value), decimal.Parse(l.Element(Cbc + "LineExtensionAmount")!.Value))));
    }

    [Fact]
    public async Task MappedInvoice_IsWrittenToTheGivenPath()
    {
        // Neither the GUID folder nor "out" exists yet; the test expects the write to create them.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "out", "F-100.xml");

        await new UblMappedDataProcessor(new UblGenerator()).ProcessMappedData(new UblMappingOutcome { Invoice = await Map(Row()) }, path);

        Assert.Contains(">F-100</cbc:ID>", File.ReadAllText(path));
    }

    [Theory]
    [InlineData(29, 2, "Wrong", "Header cell C with value 'Wrong' does not match expected header 'TaxNumber/PIN'")]
    [InlineData(29, 9, "Price", "Header cell J with value 'Price' does not match expected header 'Quantity'")]
    [InlineData(17, 0, "Client name", "Some fields are missing from the header")]
    [InlineData(29, 0, "client  NAME", null)]
    public async Task Header_IsCheckedBeforeAnyRow(int columns, int column, string value, string? error)
    {
        // Keeps the first columns and overwrites one title. Column index 2 is C and index 9 is J
        // in the expected messages.
        var header = Header.Take(columns).ToArray();
        header[column] = value;

        // Fewer than 18 columns adds no data row, since Row always has 29 values. The "client
        // NAME" case passes despite the different case and the doubled space.
        var outcome = await new ExcelDataExtractor().ExtractData("x.xlsx", Workbook(header, columns < 18 ? [] : [Row()]));

        Assert.Equal(error, outcome.Errors.SingleOrDefault());
        Assert.Equal(error == null, outcome.IsSuccessful);
    }

    [Theory]
    [InlineData(0, "Empty client name at line 3")]
    [InlineData(3, "Empty client fiscal identifier at line 3")]
    [InlineData(4, "Empty invoice number at line 3")]
    [InlineData(7, "Empty product name at line 3")]
    public async Task EmptyRequiredField_StopsTheImport(int column, string error)
    {
        var blank = Row();
        blank[column] = " ";

        var e = await Assert.ThrowsAnyAsync<Exception>(() => new ExcelDataExtractor().ExtractData("x.xlsx", Workbook(Header, Row(), blank)));

        Assert.Contains(error, e.Message);
    }

    /// <summary>
    /// Price x quantity is 100 and VAT at 19% is 19. A base of 100.9 or a VAT of 19.9 stays within
    /// 1; 101.5 and 20.5 do not.
    /// </summary>
    [Theory]
    [InlineData(100.9, 19, null)]
    [InlineData(101.5, 19, "Price x Quantity differs from VAT base by more than 1 at line 1 .")]
    [InlineData(100, 19.9, null)]
    [InlineData(100, 20.5, "VAT base x VAT percent differs from VAT value by more than 1 at line 1 .")]
    public async Task PriceAndVat_ToleratesOneUnit(double vatBase, double vat, string? error)
    {
        Assert.Equal(error, Error(await Process(Row(vatBase: vatBase, vat: vat))));
    }

    [Fact]
    public async Task BlankCurrencyCode_IsProcessedAndMappedInRon()
    {
        var blank = Row(invoice: "F-101");
        // Index 12 is the currency code; a blank one is processed as RON, alongside a normal
        // invoice.
        blank[12] = null;

        var processed = (await Process(Row(), blank)).ProcessedExcelExtractedData;

        Assert.Equal(["F-100", "F-101"], processed.Select(x => x.InvoiceData.HeaderData.InvoiceNumber));
        Assert.Equal("RON", Map(processed.Last(), BuyerInRegistry).DocumentCurrencyCode.Value);
    }

    /// <summary>
    /// An "ro" prefix is accepted on a CUI, and the 11- and 13-digit codes are not CUIs.
    /// 1800101220011 is the only code here that passes as a CNP; changing its last digit makes it
    /// fail.
    /// </summary>
    [Theory]
    [InlineData("14587232", true, false)]
    [InlineData("ro14587232", true, false)]
    [InlineData("14587233", false, false)]
    [InlineData("12345678901", false, false)]
    [InlineData("1800101220011", false, true)]
    [InlineData("1800101220012", false, false)]
    [InlineData("1801301220013", false, false)]
    public void CuiAndCnp_ControlKeys(string code, bool cui, bool cnp)
    {
        var validator = new DataValidator();

        Assert.Equal((cui, cnp), (validator.IsValidCuiUsingControlKey(code), validator.IsValidCnpUsingControlKey(code)));
    }

    /// <summary>
    /// For a buyer with no registry data: a postcode in the street gives the Bucharest sector and
    /// outranks a given city, and a postcode or code in the county field gives the county. An
    /// "ext_" buyer needs a city and a street. An unknown country, an invalid CUI and a sector city
    /// not written as "SECTORn" are all rejected.
    /// </summary>
    [Theory]
    [InlineData("1800101220011", null, "Str. Apolodor 17, 050741", null, null, "B|SECTOR5|RO|1800101220011")]
    [InlineData("1800101220011", "SECTOR2", "Str. Izvor, 50564", null, null, "B|SECTOR5|RO|1800101220011")]
    [InlineData("1800101220011", "Cluj", "Str. Motilor 1", "400001", null, "CJ|Cluj|RO|1800101220011")]
    [InlineData("1800101220011", "Targu Mures", "Str. Gheorghe Doja 5", "MS", null, "MS|Targu Mures|RO|1800101220011")]
    [InlineData("0000000000000", "Cluj-Napoca", "Str. Motilor 1", "cj", "RO", "CJ|Cluj-Napoca|RO|0")]
    [InlineData("1800101220011", null, "Str. Necunoscuta 1", null, null, "a valid Romanian postcode has to be given")]
    [InlineData("ext_DE123456789", "Berlin", "Hauptstr. 1", null, "DE", "|Berlin|DE|9")]
    [InlineData("ext_DE123456789", null, "Hauptstr. 1", null, "DE", "at least the city name and street address are required")]
    [InlineData("ext_", "Berlin", "Hauptstr. 1", null, "DE", "The CUI ext_ is invalid.")]
    [InlineData("14587233", null, null, null, null, "The CUI 14587233 is invalid.")]
    [InlineData(Buyer, null, null, null, "XX", "unknown country code 'XX'")]
    [InlineData("1800101220011", "SECTOR1", "Str. Lunga 1", "B", null, "B|SECTOR1|RO|1800101220011")]
    [InlineData("1800101220011", "Sector 1", "Str. Lunga 1", "B", null, "the city must be one of SECTOR1, SECTOR2")]
    public async Task BuyerWithoutRegistry_NeedsAUsableAddress(string cui, string? city, string? street, string? county, string? country, string expected)
    {
        var outcome = await Process(Row(cui: cui, city: city, street: street, county: county, country: country));

        var client = outcome.ProcessedExcelExtractedData.SingleOrDefault()?.InvoiceClientData;
        // When processing failed, the error message is matched; otherwise county, city, country
        // and Cui are joined with pipes.
        Assert.Contains(expected, client == null ? Error(outcome) : $"{client.ClientAddressCountyCode}|{client.ClientAddressCity}|{client.ClientAddressCountryCode}|{client.Cui}");
    }

    /// <summary>
    /// Registry data for Bucharest: a city code of "3" gives SECTOR3, a "Sectorul 4" or "sector 2"
    /// in the address gives that sector, and a sheet city of SECTOR6 with county B is used as is.
    /// Without any of these, mapping throws.
    /// </summary>
    [Theory]
    [InlineData("3", "Str. Lunga 1", null, null, "SECTOR3")]
    [InlineData("", "Str. Lunga 1, Sectorul 4", null, null, "SECTOR4")]
    [InlineData("", "Str. Lunga 1, sector 2", null, null, "SECTOR2")]
    [InlineData("", "Str. Lunga 1", "SECTOR6", "B", "SECTOR6")]
    [InlineData("", "Str. Lunga 1", null, null, "City code not found when county code RO-B")]
    public async Task BucharestBuyer_GetsItsSectorAsCity(string cityCode, string address, string? city, string? county, string expected)
    {
        var data = (await Process(Row(city: city, county: county))).ProcessedExcelExtractedData.Single();
        var anaf = new AnafCuiDetailsOutcome { Cui = 14587232, CompanyName = "DUNAREA SRL", Address = address, CityName = "", CityCode = cityCode, CountyCode = "40", CountyCarPlateCode = "B" };

        // Cases that expect an error land in the catch. Assertion failures are left out of the
        // catch, so a wrong address still fails the test.
        try
        {
            var postal = Map(data, anaf).AccountingCustomerParty.Party.PostalAddress;
            Assert.Equal((expected, "RO-B"), (postal.CityName.Value, postal.CountrySubentity.Value));
        }
        catch (Exception e) when (e is not Xunit.Sdk.XunitException)
        {
            Assert.Contains(expected, e.Message);
        }
    }

    [Fact]
    public async Task CreditNote381_IsWrittenWithNegativeAmountsAndQuantities()
    {
        // Type 381 is written with type code 380 and no due date. Amounts and the quantity (-2)
        // turn negative, while the unit price stays 50.
        var invoice = await Map(Row(type: "381"));

        Assert.Equal("380", invoice.InvoiceTypeCode.Value);
        Assert.Null(invoice.DueDate);
        Assert.Equal((-119m, -100m, -19m), (invoice.LegalMonetaryTotal.PayableAmount.Value, invoice.LegalMonetaryTotal.LineExtensionAmount.Value, invoice.TaxTotal.Single().TaxAmount.Value));
        Assert.Equal((-2m, 50m, -100m), (invoice.InvoiceLine[0].InvoicedQuantity.Value, invoice.InvoiceLine[0].Price.PriceAmount.Value, invoice.InvoiceLine[0].LineExtensionAmount.Value));
    }

    [Fact]
    public async Task ForeignCurrencyInvoice_TotalsInItsCurrency_VatAlsoInRon()
    {
        // EUR at rate 5 with 3 x 10 and a lowercase invoice currency code. The processed totals
        // are in RON: 30 x 5 = 150, VAT 28.5, total 178.5.
        var processed = (await Process(Row(currency: "EUR", rate: 5, price: 10, qty: 3, invoiceCurrency: "eur"))).ProcessedExcelExtractedData.Single();
        var invoice = Map(processed, BuyerInRegistry);

        Assert.Equal((150m, 28.5m, 178.5m), (processed.InvoiceData.FooterData.TotalWithoutVatValue, processed.InvoiceData.FooterData.TotalVatValue, processed.InvoiceData.FooterData.TotalValue));
        Assert.Equal(("EUR", "RON"), (invoice.DocumentCurrencyCode.Value, invoice.TaxCurrencyCode.Value));
        // The UBL amounts stay in EUR: 30 + 5.7 = 35.7. TaxTotal is written twice, once in EUR
        // (5.7) and once in RON (28.5).
        Assert.Equal((35.7m, "EUR"), (invoice.LegalMonetaryTotal.PayableAmount.Value, invoice.LegalMonetaryTotal.PayableAmount.currencyID));
        Assert.Equal([(5.7m, "EUR"), (28.5m, "RON")], invoice.TaxTotal.Select(t => (t.TaxAmount.Value, t.TaxAmount.currencyID)));
        Assert.Equal((10m, 30m), (invoice.InvoiceLine[0].Price.PriceAmount.Value, invoice.InvoiceLine[0].LineExtensionAmount.Value));
    }
}
