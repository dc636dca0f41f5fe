/*
 * An EF Core migration that builds the schema by hand: Up creates the settings, registry-cache and
 * upload-history tables, each keyed by an autoincrement long Id, and Down drops them. EF maps the
 * entity properties of SqliteDbContext onto these columns by name, so column names and nullability
 * must match the entity classes. A property added to an entity needs a further migration.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ExcelInvoicesProcessor.SqliteDb.Migrations;

/// <summary>
/// Creates the three tables of the local database.
/// </summary>
[DbContext(typeof(SqliteDbContext))]
[Migration("20261213000000_Initial")]
public class Initial : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // No index is declared, so SettingName is neither unique nor indexed at the database
        // level, and two rows may share a name.
        migrationBuilder.CreateTable(
            name: "AppSettings",
            columns: table => new
            {
                Id = table.Column<long>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                SettingName = table.Column<string>(nullable: false),
                SettingValue = table.Column<string>(nullable: true)
            },
            constraints: table => table.PrimaryKey("PK_AppSettings", x => x.Id));

        // Cui has no unique constraint or index. AnafCuiDetailRepo.SaveAsync always adds a row, so
        // the cache can hold several answers for one CUI, told apart only by Id and RequestedAt.
        migrationBuilder.CreateTable(
            name: "AnafCuiDetails",
            columns: table => new
            {
                Id = table.Column<long>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                Cui = table.Column<long>(nullable: false),
                Name = table.Column<string>(nullable: true),
                Address = table.Column<string>(nullable: true),
                RegCom = table.Column<string>(nullable: true),
                County = table.Column<string>(nullable: true),
                CountyCode = table.Column<string>(nullable: true),
                AutoCode = table.Column<string>(nullable: true),
                City = table.Column<string>(nullable: true),
                CityCode = table.Column<string>(nullable: true),
                IsActive = table.Column<bool>(nullable: false),
                IsVatPayer = table.Column<bool>(nullable: false),
                IsVatRegistered = table.Column<bool>(nullable: false),
                RegistrationStatus = table.Column<string>(nullable: true),
                RequestedAt = table.Column<DateTime>(nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_AnafCuiDetails", x => x.Id));

        // InvoiceNumber and ClientCui are NOT NULL here, matching the entity properties
        // initialised with null!, so inserting a row with either unset fails. The int
        // TelvezaStatus is required too and takes 0 when left unset.
        migrationBuilder.CreateTable(
            name: "TelvezaUploadedInvoices",
            columns: table => new
            {
                Id = table.Column<long>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                CreatedAt = table.Column<DateTime>(nullable: false),
                InvoiceNumber = table.Column<string>(nullable: false),
                InvoiceDate = table.Column<DateTime>(nullable: false),
                ClientCui = table.Column<string>(nullable: false),
                ClientName = table.Column<string>(nullable: true),
                FileName = table.Column<string>(nullable: true),
                FileJsonData = table.Column<string>(nullable: true),
                FileXmlData = table.Column<string>(nullable: true),
                BatchId = table.Column<string>(nullable: true),
                FileId = table.Column<string>(nullable: true),
                UploadError = table.Column<string>(nullable: true),
                TelvezaStatus = table.Column<int>(nullable: false),
                TelvezaProcessingStatus = table.Column<int>(nullable: true),
                TelvezaProcessingMessage = table.Column<string>(nullable: true),
                TelvezaStatusLastCheckedAt = table.Column<DateTime>(nullable: true),
                UploadIndex = table.Column<long>(nullable: true),
                DownloadIndex = table.Column<long>(nullable: true),
                IsDownloaded = table.Column<bool>(nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_TelvezaUploadedInvoices", x => x.Id));
    }

    /// <summary>
    /// Rolling back deletes every stored setting, cached registry answer and upload record.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // No foreign keys link the three tables, so the order of the drops does not matter.
        migrationBuilder.DropTable("AppSettings");
        migrationBuilder.DropTable("AnafCuiDetails");
        migrationBuilder.DropTable("TelvezaUploadedInvoices");
    }
}
