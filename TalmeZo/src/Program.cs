/*
 * The application entry point. It sets up Sentry error reporting and the EPPlus license, runs the
 * Velopack startup hook and applies the skin. It then makes sure the SQLite database in the user's
 * application data folder exists and is migrated before it shows MainForm. Failures in the update
 * hook or the skin do not stop startup, while any failure in preparing the database or running the
 * main window is reported and ends the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using ExcelInvoicesProcessor.SqliteDb;
using Microsoft.EntityFrameworkCore;
using OfficeOpenXml;
using Sentry;
using Velopack;

namespace TalmeZo;

internal static class Program
{
    private static readonly Assembly EntryAssembly = typeof(Program).Assembly;
    /// <summary>
    /// Prefers the informational version, then a three-part assembly version such as 1.2.3, then
    /// "unknown"; Sentry receives it as the release.
    /// </summary>
    public static string AppVersion { get; } = EntryAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                                               ?? EntryAssembly.GetName().Version?.ToString(3) ?? "unknown";
    
    public static string SqliteFilePath { get; private set; }
    public static string SqliteConnString { get; private set; }
    
    [STAThread]
    private static void Main()
    {
        SentrySdk.Init(o =>
        {
            o.Dsn = "https://examplePublicKey@o0.ingest.sentry.io/0";
            o.Debug = true;
            o.TracesSampleRate = 0.0;
            o.IsGlobalModeEnabled = true;
            o.Release = AppVersion;
        });
        ExcelPackage.License.SetCommercial("YOUR_EPPLUS_LICENSE_KEY");
        // ThrowException lets UI-thread exceptions leave Application.Run and reach the catch at
        // the end of Main, instead of going to the default dialog.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

        try
        {
            // The Velopack hook runs before any UI so that install and update events are handled
            // first.
            VelopackApp.Build().Run();
        }
        catch (Exception e)
        {
            var eventId = SentrySdk.CaptureException(e);
            MessageBox.Show($"Could not configure the update mechanism: {e}\r\nError ID: {eventId}");
        }

        try
        {
            UserLookAndFeel.Default.SetSkinStyle(SkinStyle.WXI);
        }
        catch
        {
            // ignored;
        }

        try
        {
            var databaseDir = Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telveza", "LorronexAdapter");
            if (!Directory.Exists(databaseDir))
            {
                Directory.CreateDirectory(databaseDir);
            }

            SqliteFilePath =  Path.Join(databaseDir, "data.sqlite");
            // This must be set before any form opens, because the forms build their contexts from
            // SqliteConnString.
            SqliteConnString = "Data Source=" + SqliteFilePath;

            using var ctx = new SqliteDbContext(SqliteConnString);
            // Migrate applies any pending migrations and creates the database file on the first
            // run.
            ctx.Database.Migrate();

            ApplicationConfiguration.Initialize();

            Application.Run(new MainForm());
        }
        catch (Exception exception)
        {
            var eventId = SentrySdk.CaptureException(exception);
            MessageBox.Show($"Fatal error: {exception}\r\nError ID: {eventId}");
        }
    }
}
