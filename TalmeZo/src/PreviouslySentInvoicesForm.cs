/*
 * A window that lists invoice upload records from the local SQLite database, with buttons to
 * refresh them from the remote API, download their files and export the grid. Each async handler
 * disables the form and shows a wait cursor while it works. It restores both in finally, and
 * reports failures through Sentry and a message box with the event ID. Sync and download both read
 * the "TelvezaApiCredentials" setting as JSON into TelvezaApiCredentialsAppSetting before calling
 * out. After a successful sync, the Shown handler runs again to reload the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace TalmeZo;

public partial class PreviouslySentInvoicesForm : XtraForm
{
    public PreviouslySentInvoicesForm()
    {
        // Builds the grid, its binding source and the buttons, and wires Shown and the three Click
        // handlers; no rows load until Shown fires.
        InitializeComponent();
    }
    
    /// <summary>
    /// Loads every stored upload row, newest Id first, and binds copies of them as grid models. It
    /// is async void, so a caller such as _sync_Click does not wait for it to finish.
    /// </summary>
    private async void PreviouslySentInvoicesForm_Shown(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;
            // A fresh context for each call, disposed asynchronously when the try block is left.
            await using var ctx = new ExcelInvoicesProcessor.SqliteDb.SqliteDbContext(Program.SqliteConnString);

            // This ordering matches the view's own descending sort on the Id column.
            var data = await ctx.TelvezaUploadedInvoices
                .OrderByDescending(x => x.Id)
                .ToListAsync();

            // Each row is copied field by field into a PreviouslySentInvoicesFormGridModel;
            // FileJsonData and FileXmlData are carried along even though the grid has no column
            // for them.
            previouslySentInvoicesFormGridModelBindingSource.DataSource = data
                .Select(x => new PreviouslySentInvoicesFormGridModel()
                {
                    Id = x.Id,
                    CreatedAt = x.CreatedAt,
                    InvoiceNumber = x.InvoiceNumber,
                    InvoiceDate = x.InvoiceDate,
                    ClientCui = x.ClientCui,
                    ClientName = x.ClientName,
                    FileName = x.FileName,
                    BatchId = x.BatchId,
                    FileId = x.FileId,
                    UploadError = x.UploadError,
                    FileJsonData = x.FileJsonData,
                    FileXmlData = x.FileXmlData,
                    UploadIndex = x.UploadIndex,
                    DownloadIndex = x.DownloadIndex,
                    IsDownloaded = x.IsDownloaded,
                })
                .ToList();
        }
        catch (Exception exception)
        {
            var eventId = Sentry.SentrySdk.CaptureException(exception);
            XtraMessageBox.Show($"The data could not be saved. Error: {exception}\r\nError ID: {eventId}");
        }
        finally
        {
            // Runs on success and failure alike, so the form never stays disabled.
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Asks the remote service for fresh upload information, then reloads the grid from the
    /// database.
    /// </summary>
    private async void _sync_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;
            await using var ctx = new ExcelInvoicesProcessor.SqliteDb.SqliteDbContext(Program.SqliteConnString);

            var dbSetting = ctx.AppSettings
                .FirstOrDefault(s => s.SettingName == "TelvezaApiCredentials");
            // A missing setting row and a null value fail the same way, with the same message.
            if (dbSetting?.SettingValue is null)
            {
                throw new Exception("The connection details are invalid and need to be re-entered");
            }

            // JSON "null" deserializes to null, which the ?? turns into the same error; fields
            // absent from the JSON stay null and are passed on unchecked.
            var settingsObj = JsonConvert.DeserializeObject<TelvezaApiCredentialsAppSetting>(dbSetting.SettingValue)
                              ?? throw new Exception("The connection details are invalid and need to be re-entered");

            await new TelvezaInfoGetter().GetInfoAsync(Program.SqliteConnString, settingsObj.RootUrl, settingsObj.ApiKey, settingsObj.ApiSecret);
        }
        catch (Exception exception)
        {
            var eventId = Sentry.SentrySdk.CaptureException(exception);
            XtraMessageBox.Show($"The data could not be accessed. Error: {exception}\r\nError ID: {eventId}");
            // Returning here skips the grid reload below; finally still runs first and re-enables
            // the form.
            return;
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }

        // Reloads the grid the way the window's Shown handler does, so the refreshed rows show.
        PreviouslySentInvoicesForm_Shown(sender, e);
    }

    /// <summary>
    /// Asks for a folder, downloads invoice files into a new timestamped subfolder of it, reports
    /// the counts and opens the subfolder in Explorer.
    /// </summary>
    private async void _download_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            using (var fsd = new XtraFolderBrowserDialog()
                   {
                       Title = "Choose a path to store the downloaded files in",
                       ShowNewFolderButton = true,
                   })
            {
                // Cancelling returns early; the outer finally still restores the form.
                if (fsd.ShowDialog(this) != DialogResult.OK)
                    return;

                // A second-resolution timestamp keeps repeated downloads apart, e.g.
                // "Telveza_Download__2024_03_05__14_07_09".
                var outPath = System.IO.Path.Combine(fsd.SelectedPath, $"Telveza_Download__{DateTime.Now:yyyy_MM_dd__HH_mm_ss}");

                await using var ctx = new ExcelInvoicesProcessor.SqliteDb.SqliteDbContext(Program.SqliteConnString);

                var dbSetting = ctx.AppSettings
                    .FirstOrDefault(s => s.SettingName == "TelvezaApiCredentials");
                if (dbSetting?.SettingValue is null)
                {
                    throw new Exception("The connection details are invalid and need to be re-entered");
                }

                var settingsObj = JsonConvert.DeserializeObject<TelvezaApiCredentialsAppSetting>(dbSetting.SettingValue)
                                  ?? throw new Exception("The connection details are invalid and need to be re-entered");

                // The downloader gets the target path and returns how many files it saved and how
                // many it did not.
                var (downloadCnt, notDownloadedCnt) =
                    await new TelvezaInvoiceFilesDownloader().DownloadInvoiceFilesAsync(Program.SqliteConnString, settingsObj.RootUrl, settingsObj.ApiKey, settingsObj.ApiSecret, outPath);
                // Zero on both counts ends here without opening Explorer; otherwise, say 3 and 1,
                // the message reads "3 out of 4 invoices were downloaded".
                if (downloadCnt == 0 && notDownloadedCnt == 0)
                {
                    XtraMessageBox.Show("No invoices were downloaded");
                    return;
                }
                XtraMessageBox.Show($"{downloadCnt} out of {downloadCnt + notDownloadedCnt} invoices were downloaded");

                try
                {
                    // Opening Explorer is only a convenience, so any failure to start it is
                    // swallowed and a finished download is not reported as an error.
                    System.Diagnostics.Process.Start("explorer.exe", "/open, \"" + outPath + "\"");
                }
                catch
                {
                    // ignored
                }
            }
            
        }
        catch (Exception exception)
        {
            var eventId = Sentry.SentrySdk.CaptureException(exception);
            XtraMessageBox.Show($"The data could not be accessed. Error: {exception}\r\nError ID: {eventId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Exports the grid to an Excel file the user picks. It is synchronous and leaves the form
    /// enabled while it runs.
    /// </summary>
    private void _exportExcel_Click(object sender, EventArgs e)
    {
        using (var xsfd = new XtraSaveFileDialog())
        {
            xsfd.CheckPathExists = true;
            xsfd.OverwritePrompt = true;
            xsfd.DefaultExt = ".xlsx";
            xsfd.Filter = "Excel file (*.xlsx)|*.xlsx|Excel 2003 file (*.xls)|*.xls";
            xsfd.AddExtension = true;
            // The time uses underscores because colons are not allowed in Windows file names, e.g.
            // "... performed at 2024-03-05 14_07_09.xlsx".
            xsfd.FileName = $"Export of invoices sent to Telveza performed at {DateTime.Now:yyyy-MM-dd HH_mm_ss}.xlsx";
            if (xsfd.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                // The typed extension, not the filter index, picks the format; the match ignores
                // case, so ".XLSX" works too, and any other extension stops with a message.
                if ((System.IO.Path.GetExtension(xsfd.FileName) ?? "").Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    // Exports through the grid control rather than from the bound list.
                    gridControl1.ExportToXlsx(xsfd.FileName);
                }
                else if ((System.IO.Path.GetExtension(xsfd.FileName) ?? "").Equals(".xls", StringComparison.OrdinalIgnoreCase))
                {
                    gridControl1.ExportToXls(xsfd.FileName);
                }
                else
                {
                    XtraMessageBox.Show("Unknown extension selected for " + xsfd.FileName);
                    return;
                }

                XtraMessageBox.Show("The data was exported successfully");

                try
                {
                    // /select opens Explorer with the new file highlighted; any failure is
                    // ignored.
                    System.Diagnostics.Process.Start("explorer.exe", "/select, \"" + xsfd.FileName + "\"");
                }
                catch
                {
                    // ignored
                }
            }
            catch (Exception exception)
            {
                // Only the message text is shown here, unlike the other handlers, which show the
                // whole exception.
                var eventId = Sentry.SentrySdk.CaptureException(exception);
                XtraMessageBox.Show($"Error saving file {xsfd.FileName}: {exception.Message}\r\nError ID: {eventId}");
            }
        }
    }

    /// <summary>
    /// Shape of the JSON stored under the "TelvezaApiCredentials" setting.
    /// </summary>
    private class TelvezaApiCredentialsAppSetting
    {
        /// <summary>
        /// These three values are passed unchanged to TelvezaInfoGetter and
        /// TelvezaInvoiceFilesDownloader; none is checked for null or empty.
        /// </summary>
        public string RootUrl { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
    }
}
