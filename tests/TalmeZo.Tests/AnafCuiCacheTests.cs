/*
 * Tests the cached company look-up. AnafCuiQueryProcessor and AnafCuiQueryService keep results in
 * a freshly migrated SQLite file through AnafCuiDetailRepo, and the in-test Registry answers
 * whatever they still need to ask. Registry builds each company's name from its CUI, so the
 * expected names follow from the input. It also counts its calls, which lets a test tell a cache
 * hit from a new query. Every test makes its own database file, so no test sees another's rows.
 */
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using ExcelInvoicesProcessor.Lib.Repos;
using ExcelInvoicesProcessor.SqliteDb;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace TalmeZo.Tests;

/// <summary>
/// The company look-up with its SQLite cache, answered by a registry held in the test.
/// </summary>
public class AnafCuiCacheTests
{
    /// <summary>Answers from its own companies, at most two CUIs a call, and counts the calls.</summary>
    private class Registry(params long[] known) : IAnafCompanyInformationQueryService
    {
        public int Calls;
        /// <summary>
        /// With a limit of two, three uncached CUIs need two calls (a batch of 2, then a batch of
        /// 1), which is the count the first test expects.
        /// </summary>
        public int MaxBatchSize => 2;

        /// <summary>
        /// A single look-up is wrapped as a one-item request and goes through QueryMultipleAsync,
        /// so it adds one to Calls as well.
        /// </summary>
        public Task<AnafCompanyInformationQueryOutcome> QuerySingleAsync(long cui, DateTime? data = null) => QueryMultipleAsync([new() { Cui = cui }]);

        /// <summary>
        /// Each requested CUI lands in exactly one of Found or NotFound, and both keep the order of
        /// the request.
        /// </summary>
        public Task<AnafCompanyInformationQueryOutcome> QueryMultipleAsync(ICollection<AnafCompanyInfoQueryRequestModel> requestData)
        {
            Calls++;
            return Task.FromResult(new AnafCompanyInformationQueryOutcome
            {
                Found = requestData.Where(r => known.Contains(r.Cui)).Select(r => new CompanyInformation { Cui = r.Cui, Denumire = $"FIRMA {r.Cui} SRL", CodAuto = "CJ", StareInregistrare = "INREGISTRAT", EstePlatitorTva = true }).ToArray(),
                NotFound = requestData.Select(r => r.Cui).Where(cui => !known.Contains(cui)).ToArray()
            });
        }
    }

    /// <summary>
    /// A new GUID-named file in the temp folder gets every migration applied. The connection string
    /// returned is what the processor and service take in place of a context.
    /// </summary>
    private static string NewDatabase()
    {
        var connString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
        using var ctx = new SqliteDbContext(connString);
        ctx.Database.Migrate();
        return connString;
    }

    [Fact]
    public async Task LookUp_AsksTheRegistryOnceInBatches_ThenServesFromTheCache()
    {
        var db = NewDatabase();
        var registry = new Registry(14587232, 31204566, 15879340);
        var processor = new AnafCuiQueryProcessor(new AnafCuiQueryService(new AnafCuiDetailRepo(), registry));

        var first = await processor.ProcessCuiAsync([14587232, 31204566, 15879340], db);
        // This asks only for a CUI the first call stored, so a count that stays at 2 shows the
        // answer came from the cache.
        var second = await processor.ProcessCuiAsync([31204566], db);

        Assert.Equal(["FIRMA 14587232 SRL", "FIRMA 31204566 SRL", "FIRMA 15879340 SRL"], first.Select(o => o.CompanyName));
        Assert.Equal(("CJ", true, "INREGISTRAT"), (first[0].CountyCarPlateCode, first[0].IsVatPayer, first[0].RegistrationStatus));
        Assert.Equal("FIRMA 31204566 SRL", second.Single().CompanyName);
        Assert.Equal(2, registry.Calls);
        using var ctx = new SqliteDbContext(db);
        Assert.Equal(3, ctx.AnafCuiDetails.Count());
    }

    /// <summary>
    /// With 0 months ago the cached row is kept: no call, the old name and the old month. With -1
    /// and -12 the row is asked for again and replaced. The -12 case has the same month number a
    /// year earlier, so it shows the check is not on the month number alone.
    /// </summary>
    [Theory]
    [InlineData(0, 0)]
    [InlineData(-1, 1)]
    [InlineData(-12, 1)]
    public async Task CachedRow_FromAnotherMonthIsAskedAgainAndReplaced(int monthsAgo, int calls)
    {
        var db = NewDatabase();
        var requestedAt = DateTime.Now.AddMonths(monthsAgo);
        using (var ctx = new SqliteDbContext(db))
        {
            ctx.AnafCuiDetails.Add(new() { Cui = 14587232, Name = "OLD NAME", RequestedAt = requestedAt });
            ctx.SaveChanges();
        }
        var registry = new Registry(14587232);

        var outcome = await new AnafCuiQueryService(new AnafCuiDetailRepo(), registry).QueryCuiAsync([14587232], db);

        Assert.Equal((calls, calls == 0 ? "OLD NAME" : "FIRMA 14587232 SRL"), (registry.Calls, outcome.Single().CompanyName));
        using var check = new SqliteDbContext(db);
        Assert.Equal(calls == 0 ? requestedAt.Month : DateTime.Now.Month, check.AnafCuiDetails.Single().RequestedAt.Month);
    }

    [Fact]
    public async Task UnknownCui_FailsTheLookUpAndSavesNothing()
    {
        var db = NewDatabase();
        var processor = new AnafCuiQueryProcessor(new AnafCuiQueryService(new AnafCuiDetailRepo(), new Registry(14587232)));

        // 11111110 is not in the registry, so it comes back in NotFound. The look-up throws, and
        // the message ends with that CUI.
        var e = await Assert.ThrowsAsync<AnafCompanyInformationQueryException>(() => processor.ProcessCuiAsync([14587232, 11111110], db));

        Assert.EndsWith("11111110", e.Message);
        using var ctx = new SqliteDbContext(db);
        // 14587232 was found in the same batch, yet no row is saved, so a failed look-up leaves
        // the cache empty.
        Assert.Empty(ctx.AnafCuiDetails);
    }
}
