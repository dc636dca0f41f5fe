/*
 * Fetches the PDF and the XML archive for each uploaded invoice that is not yet downloaded, not
 * failed and has a file ID, saves both under filesPath and marks the row as downloaded. Invoices
 * are handled one at a time in client CUI order, and the method returns how many succeeded and how
 * many did not.
 */
using ExcelInvoicesProcessor.SqliteDb;
using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace TalmeZo
{
    public class TelvezaInvoiceFilesDownloader
    {
        public enum FileType
        {
            Pdf,
            Xml
        }

        public async Task<(int successCount, int errorCount)> DownloadInvoiceFilesAsync(string sqliteConnString, string baseUrl, string apiKeyId, string apiSecret, string filesPath)
        {
            // Only one trailing slash is removed, so "a/b/" becomes "a/b".
            if (baseUrl.EndsWith("/"))
            {
                baseUrl = baseUrl[..^1];
            }

            await using var context = new SqliteDbContext(sqliteConnString);

            List<TelvezaUploadedInvoice> invoices = await context.TelvezaUploadedInvoices
                .Where(x => !x.IsDownloaded)
                .Where(x => x.TelvezaStatus != -1) // No need to get again if the status is failed
                .Where(x => x.FileId != null) // No need to get again if there's no file ID
                .OrderBy(x => x.ClientCui)
                .ToListAsync();

            if (invoices.Count == 0)
            {
                return (0, 0);
            }

            int successCount = 0;
            int errorCount = 0;

            foreach (TelvezaUploadedInvoice item in invoices)
            {
                // Waits 100 ms before each invoice's two requests, which spaces out calls to the
                // API.
                await Task.Delay(100);

                byte[]? pdfBytes = await TelvezaApiClient.DownloadFileAsync(item.FileId!, FileType.Pdf, baseUrl, apiKeyId, apiSecret);
                byte[]? zipBytes = await TelvezaApiClient.DownloadFileAsync(item.FileId!, FileType.Xml, baseUrl, apiKeyId, apiSecret);

                // Any character that is not an ASCII letter or digit becomes "_", so a number
                // "A/7" and a client "Ion S.R.L." give "A_7__<date>__<cui>__Ion_S_R_L_".
                string fileBaseName = string.Concat($"{item.InvoiceNumber}__{item.InvoiceDate:yyyy-MM-dd}__{item.ClientCui}__{item.ClientName}".Select(ch => char.IsAsciiLetterOrDigit(ch) ? ch : '_'));

                // Files are written only if both downloads returned bytes; otherwise nothing is
                // saved, the row stays undownloaded and a later run picks it up again.
                if (pdfBytes is not null && zipBytes is not null)
                {
                    Directory.CreateDirectory(filesPath);

                    await File.WriteAllBytesAsync(Path.Combine(filesPath, $"{fileBaseName}.pdf"), pdfBytes);
                    await File.WriteAllBytesAsync(Path.Combine(filesPath, $"{fileBaseName}.zip"), zipBytes);

                    item.IsDownloaded = true;
                    // Saving after each invoice keeps earlier rows marked even if a later write
                    // throws.
                    await context.SaveChangesAsync();

                    successCount++;
                }
                else
                {
                    // Counts an invoice where either download came back null.
                    errorCount++;
                }
            }

            return (successCount, errorCount);
        }
    }
}
