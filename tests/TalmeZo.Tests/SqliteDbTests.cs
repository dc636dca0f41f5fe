/*
 * Checks that migrating a new SQLite file creates its tables and that migrating it again on
 * reopening leaves the data untouched.
 */
using ExcelInvoicesProcessor.SqliteDb;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace TalmeZo.Tests;

public class SqliteDbTests
{
    [Fact]
    public void Migrate_CreatesTheThreeTablesOnceOnANewFile()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
        var connString = "Data Source=" + path;

        using (var ctx = new SqliteDbContext(connString))
        {
            ctx.Database.Migrate();
            ctx.AppSettings.Add(new() { SettingName = "x", SettingValue = "1" });
            ctx.SaveChanges();
        }

        using (var ctx = new SqliteDbContext(connString))
        {
            // A second Migrate on the existing file must find nothing pending and keep the stored
            // setting.
            ctx.Database.Migrate();
            Assert.Empty(ctx.Database.GetPendingMigrations());
            Assert.Equal("1", ctx.AppSettings.Single().SettingValue);
            Assert.Empty(ctx.AnafCuiDetails);
            Assert.Empty(ctx.TelvezaUploadedInvoices);
        }
    }
}
