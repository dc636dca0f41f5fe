using System.Net;
using System.Net.Sockets;
using System.Text;
using AnafService;
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Repos;
using ExcelInvoicesProcessor.SqliteDb;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace TalmeZo.Tests;

/// <summary>
/// The ANAF look-up over HTTP against the stand-in (stubs/AnafService) and its sample registry. One
/// class, so the tests that set the process-wide ANAF_BASE_URL never run at the same time.
/// </summary>
public class AnafServiceTests
{
    private static readonly string SampleRegistry = Path.Combine(AppContext.BaseDirectory, "anaf-registry.json");

    [Fact]
    public async Task LookUpJob_OverHttp_ReturnsAndCachesTheRegistryCompanies()
    {
        using var standIn = AnafRegistryService.Start(PointClientAtFreePort(), SampleRegistry);
        var connString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
        using (var ctx = new SqliteDbContext(connString))
        {
            ctx.Database.Migrate();
        }
        var processor = new AnafCuiQueryProcessor(new AnafCuiQueryService(new AnafCuiDetailRepo(), new AnafCompanyInformationQueryService()));

        var outcomes = await processor.ProcessCuiAsync([14587232, 31204566, 15879340], connString);

        // The outcomes come back in the order the CUIs were asked, which is what lets the next
        // lines pick the second and third by index.
        Assert.Equal(["MOARA SOMESANA SRL", "DUNAREA LOGISTIC SRL", "VECHIUL ATELIER SRL"], outcomes.Select(o => o.CompanyName));
        var bucharest = outcomes[1];
        Assert.Equal(("MUNICIPIUL BUCURESTI", "40", "B", "3"), (bucharest.CountyName, bucharest.CountyCode, bucharest.CountyCarPlateCode, bucharest.CityCode));
        Assert.StartsWith("RADIAT", outcomes[2].RegistrationStatus);
        using var db = new SqliteDbContext(connString);
        Assert.Equal([14587232L, 31204566L, 15879340L], db.AnafCuiDetails.OrderBy(d => d.Id).Select(d => d.Cui).ToArray());
        // Rows are stored in request order. Only the third company, whose status starts with
        // RADIAT, is saved as not active.
        Assert.Equal([true, true, false], db.AnafCuiDetails.OrderBy(d => d.Id).Select(d => d.IsActive).ToArray());
    }

    [Fact]
    public async Task Client_UnknownCuisAndOversizedBatch()
    {
        using var standIn = AnafRegistryService.Start(PointClientAtFreePort(), SampleRegistry);
        // Built with 2, the client accepts at most two CUIs per request, so the three-CUI call at
        // the end must throw ArgumentException.
        var client = new AnafCompanyInformationQueryService(2);

        // Every CUI unknown gives null; some unknown are listed beside the found ones.
        Assert.Null(await client.QuerySingleAsync(11111110));
        var mixed = await client.QueryMultipleAsync([Request(14587232), Request(11111110)]);
        Assert.Equal([11111110L], mixed!.NotFound);
        Assert.Equal(14587232, mixed.Found.Single().Cui);
        await Assert.ThrowsAsync<ArgumentException>(() => client.QueryMultipleAsync([Request(14587232), Request(31204566), Request(15879340)]));
    }

    [Fact]
    public async Task Client_MaintenancePage_RaisesMaintenanceException()
    {
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{PointClientAtFreePort()}/");
        listener.Start();
        // The listener answers the first request with an HTML page instead of JSON, and the client
        // is expected to turn that into AnafWebserviceMaintenanceException. Awaiting served
        // afterwards makes sure the page was written and brings out any error raised in the
        // handler.
        var served = listener.GetContextAsync().ContinueWith(t =>
        {
            using var response = t.Result.Response;
            response.ContentType = "text/html";
            var page = Encoding.UTF8.GetBytes("<html><body>Serviciul este in lucrare. Reveniti.</body></html>");
            response.OutputStream.Write(page, 0, page.Length);
        });

        await Assert.ThrowsAsync<ExcelInvoicesProcessor.Lib.CustomExceptions.AnafWebserviceMaintenanceException>(() => new AnafCompanyInformationQueryService().QuerySingleAsync(14587232));
        await served;
    }

    [Fact]
    public async Task Client_CountrySet_TakesTheFiscalAddressFields()
    {
        using var standIn = AnafRegistryService.Start(PointClientAtFreePort(), SampleRegistry);

        // The date asked for comes back in Data, as the second assertion checks.
        var found = (await new AnafCompanyInformationQueryService().QuerySingleAsync(36501282, new DateTime(2026, 12, 13)))!.Found.Single();

        // The expected county and city keep their Romanian diacritics, so the text must pass
        // through the JSON round trip unchanged.
        Assert.Equal(("TIMIŞ", "Mun. Timişoara", "TM", "155243", "35"), (found.Judet, found.Localitate, found.CodAuto, found.CodLocalitate, found.CodJudet));
        Assert.Equal(new DateTime(2026, 12, 13), found.Data);
    }

    private static AnafCompanyInfoQueryRequestModel Request(long cui) => new() { Cui = cui, Data = DateTime.Today };

    /// <summary>Picks a free local port and sets ANAF_BASE_URL to the v9 address on it.</summary>
    private static int PointClientAtFreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The client takes its address from this variable. The value keeps the v9 path under which
        // the requests are made.
        Environment.SetEnvironmentVariable("ANAF_BASE_URL", $"http://127.0.0.1:{port}/api/PlatitorTvaRest/v9/tva");
        return port;
    }
}
