using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;

namespace ExcelInvoicesProcessor.SqliteDb;

/// <summary>
/// The local SQLite database: app settings, the ANAF registry cache and the Telveza upload history.
/// </summary>
public class SqliteDbContext : DbContext
{
    private readonly string _connectionString;

    public SqliteDbContext(string connectionString)
    {
        _connectionString = connectionString;
    }

    public DbSet<AppSetting> AppSettings { get; set; } = null!;
    public DbSet<AnafCuiDetail> AnafCuiDetails { get; set; } = null!;
    public DbSet<TelvezaUploadedInvoice> TelvezaUploadedInvoices { get; set; } = null!;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseSqlite(_connectionString);
    }
}
