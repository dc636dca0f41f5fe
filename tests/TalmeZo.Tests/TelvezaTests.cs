/*
 * Tests TelvezaApiClient upload and lookup, TelvezaInfoGetter sync and
 * TelvezaInvoiceFilesDownloader against a local TelvezaServer. Each test instance migrates its own
 * SQLite file and starts the server on a free loopback port, and Dispose stops the server.
 * Container maps one ready-made invoice and generates its XML. Rows reads back the upload records
 * in the order they were stored. The upload must come first, because sync and download act on the
 * rows it stores.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.SqliteDb;
using Microsoft.EntityFrameworkCore;
using TelvezaService;
using Xunit;

namespace TalmeZo.Tests;

/// <summary>
/// Upload, duplicate lookup, sync and download through TelvezaApiClient and its two callers,
/// against the Telveza stand-in on a free local port.
/// </summary>
public sealed class TelvezaTests : IDisposable
{
    /// <summary>
    /// The credentials the server is started with; a different secret is rejected as unauthorized.
    /// </summary>
    private const string Key = "key-1", Secret = "secret-1";
    private static readonly DateTime Day = new(2025, 12, 1);
    /// <summary>
    /// One SQLite file per test instance, so upload rows never carry over between tests.
    /// </summary>
    private readonly string _conn = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
    private readonly string _url;
    private readonly TelvezaServer _server;

    public TelvezaTests()
    {
        using (var ctx = new SqliteDbContext(_conn)) ctx.Database.Migrate();
        // Binds port 0 so the OS picks a free port, frees it, and then starts the server on it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        _server = TelvezaServer.Start(port, Key, Secret);
        _url = $"http://127.0.0.1:{port}/";
    }

    public void Dispose() => _server.Dispose();

    /// <summary>A container as step 2 leaves it: a natural-person buyer, or an external ('ext_') one.</summary>
    private static async Task<UblMappingContainer> Container(string number, bool external)
    {
        var data = new ProcessedExcelExtractedData
        {
            InvoiceData = new() { HeaderData = new() { InvoiceNumber = number, InvoiceIssuedDate = Day }, FooterData = new() { TotalWithoutVatValue = 100, TotalVatValue = 19, TotalValue = 119 } },
            InvoiceClientData = external
                ? new() { Cui = 9, OriginalCui = "ext_DE123456789", ClientName = "Kunde GmbH", ClientAddressStreet = "Hauptstr. 1", ClientAddressCity = "Berlin", ClientAddressCountryCode = "DE", IsExternal = true }
                : new() { Cui = 1800101220011, OriginalCui = "1800101220011", ClientName = "Ion Pop", ClientAddressStreet = "Str. Motilor 1", ClientAddressCity = "Cluj-Napoca", ClientAddressCountyCode = "CJ", IsNaturalPerson = true },
            InvoiceLines = [new() { LineNumber = 1, ProductName = "Servicii", Quantity = 1, MeasurementUnit = "buc", CurrencyCode = "RON", CurrencyRate = 1, OriginalPricePerUnit = 100, RonPricePerUnit = 100,
                VatPercent = 19, OriginalTotalWithoutVatValue = 100, RonTotalWithoutVatValue = 100, OriginalVatValue = 19, VatValueLocalCurrency = 19, OriginalTotalValue = 119 }],
        };
        // The registry list is empty, so the buyer is mapped only from InvoiceClientData.
        var mapping = new UblDataMapper().MapData(data, new SupplierDetails
        {
            FiscalCode = "RO12345674", OrganizationName = "Furnizor SRL", CountryCode = "RO", AddressCountrySubentity = "CJ",
            AddressCityName = "Cluj-Napoca", AddressStreetName = "Str. Motilor 1", BankAccount = "RO49 AAAA 1B31 0075 9384 0000", BankName = "Banca"
        }, []);
        // The XML file name embeds the client Cui and the invoice number, for example
        // "dec_9_F-2.xml".
        return new UblMappingContainer
        {
            FileName = "dec.xlsx", SanitizedFileName = "dec.xlsx", ExcelExtractedData = data, XmlFileName = $"dec_{data.InvoiceClientData.Cui}_{number}.xml",
            UblMappingOutcome = mapping, JsonExport = "{}", GeneratedXml = await new UblGenerator().GenerateInvoiceXmlContent(mapping.Invoice)
        };
    }

    /// <summary>
    /// A fresh context on each call, so every read sees what the code under test has saved.
    /// </summary>
    private List<ExcelInvoicesProcessor.SqliteDb.Entities.TelvezaUploadedInvoice> Rows()
    {
        using var ctx = new SqliteDbContext(_conn);
        return ctx.TelvezaUploadedInvoices.OrderBy(r => r.Id).ToList();
    }

    [Fact]
    public async Task Upload_ThenLookupSyncAndDownload()
    {
        // Two accepted uploads give (2, 0, 0); in the rejected-file test, the second number counts
        // the rejected file.
        var counts = await TelvezaApiClient.UploadFilesAsync(_conn, _url, Key, Secret, [await Container("F-1", false), await Container("F-2", true)]);

        Assert.Equal((2, 0, 0), counts);
        Assert.Equal([("dec_1800101220011_F-1.xml", false), ("dec_9_F-2.xml", true)], _server.Invoices.Select(i => (i.FileName, i.External)));
        // Each stored row keeps the server's file id and batch id, the invoice number, no error
        // and a TelvezaStatus of 0.
        Assert.Equal(_server.Invoices.Select(i => (i.FileUniqueId, i.BatchId, i.Details.InvoiceNumber!, (string?)null, 0)),
            Rows().Select(r => (r.FileId!, r.BatchId!, r.InvoiceNumber, r.UploadError, r.TelvezaStatus)));
        Assert.Contains("<cbc:ID>F-2</cbc:ID>", Rows()[1].FileXmlData);

        // The lookup matches on supplier CUI, number and issue date; the same number dated a day
        // later finds nothing.
        var found = await TelvezaApiClient.LookupExistingInvoicesAsync(_url, Key, Secret, new CuiInvoiceNumberObject { SupplierCui = "RO12345674", InvoiceNumber = "F-2", InvoiceIssuedDate = Day });
        Assert.Equal(("Kunde GmbH", 119m), (found.Single().ClientName, found.Single().TaxInclusiveAmount));
        Assert.Empty(await TelvezaApiClient.LookupExistingInvoicesAsync(_url, Key, Secret, new CuiInvoiceNumberObject { SupplierCui = "RO12345674", InvoiceNumber = "F-2", InvoiceIssuedDate = Day.AddDays(1) }));

        await new TelvezaInfoGetter().GetInfoAsync(_conn, _url, Key, Secret);
        // After sync, both rows have status 2, and the upload and download indexes are 1, 2 and 3,
        // 4.
        Assert.Equal([(2, 1L, 2L), (2, 3L, 4L)], Rows().Select(r => (r.TelvezaStatus, r.UploadIndex!.Value, r.DownloadIndex!.Value)));

        var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Assert.Equal((2, 0), await new TelvezaInvoiceFilesDownloader().DownloadInvoiceFilesAsync(_conn, _url, Key, Secret, folder));
        // File names come from number, date, Cui and client, with "-" and spaces turned into "_".
        Assert.StartsWith("%PDF-", File.ReadAllText(Path.Combine(folder, "F_2__2025_12_01__9__Kunde_GmbH.pdf")));
        using (var zip = ZipFile.OpenRead(Path.Combine(folder, "F_2__2025_12_01__9__Kunde_GmbH.zip")))
            Assert.Equal("dec_9_F-2.xml", zip.Entries.Single().FullName);
        // Four files in all; the checks on F-2's PDF and zip show what each invoice contributes.
        Assert.Equal(4, Directory.GetFiles(folder).Length);
        Assert.All(Rows(), r => Assert.True(r.IsDownloaded));
    }

    [Fact]
    public async Task WrongKeyOrMissingXml_ThrowsAndStoresNothing()
    {
        var noXml = await Container("F-3", false);
        noXml.GeneratedXml = null;

        // A container without XML raises ArgumentException; a wrong secret fails with
        // "Unauthorized". Neither stores anything on the server or in the database.
        await Assert.ThrowsAsync<ArgumentException>(() => TelvezaApiClient.UploadFilesAsync(_conn, _url, Key, Secret, [noXml]));
        var e = await Assert.ThrowsAnyAsync<Exception>(async () => await TelvezaApiClient.UploadFilesAsync(_conn, _url, Key, "wrong", [await Container("F-3", false)]));
        Assert.Contains("Unauthorized", e.Message);

        Assert.Empty(_server.Invoices);
        Assert.Empty(Rows());
    }

    [Fact]
    public async Task RejectedFile_CountsAsErrorAndSyncMarksItFailed()
    {
        var bad = await Container("F-4", false);
        bad.GeneratedXml = Encoding.UTF8.GetBytes("<CreditNote/>");

        // The good file and the rejected one give (1, 1, 0), and the server's reason is saved as
        // the UploadError of the second row.
        Assert.Equal((1, 1, 0), await TelvezaApiClient.UploadFilesAsync(_conn, _url, Key, Secret, [await Container("F-5", true), bad]));
        Assert.Equal([null, "The root element is CreditNote, not a UBL 2.1 Invoice"], Rows().Select(r => r.UploadError));

        await new TelvezaInfoGetter().GetInfoAsync(_conn, _url, Key, Secret);
        var failed = Rows()[1];
        // Sync marks the rejected row with status -1 and processing status 9, and copies the
        // upload error into the processing message. Download then finds only the accepted invoice.
        Assert.Equal((-1, 9, bad.XmlFileName), (failed.TelvezaStatus, failed.TelvezaProcessingStatus!.Value, failed.FileName));
        Assert.Equal(failed.UploadError, failed.TelvezaProcessingMessage);
        Assert.Equal((1, 0), await new TelvezaInvoiceFilesDownloader().DownloadInvoiceFilesAsync(_conn, _url, Key, Secret, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
    }
}
