using ExcelInvoicesProcessor.SqliteDb;
using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TalmeZo
{
    /// <summary>
    /// This class downloads all the information updates to all invoices uploaded to Telveza.
    /// </summary>
    public class TelvezaInfoGetter
    {
        public async Task GetInfoAsync(string sqliteConnString, string baseUrl, string apiKeyId, string apiSecret)
        {
            // These are the statuses that mean processing is done, so the invoice doesn't need to be checked anymore
            var endStatuses = new List<int> { -1, 2, 6, 7, 8 };

            await using var context = new SqliteDbContext(sqliteConnString);

            List<TelvezaUploadedInvoice> invoices = await context.TelvezaUploadedInvoices
                // We only need to get the information again if the invoice still has a status that means it's not complete
                .Where(x => !endStatuses.Contains(x.TelvezaStatus))

                // We don't need to get the info again if the upload failed, because the file wasn't uploaded
                .Where(x => x.FileId != null)

                .OrderBy(x => x.ClientCui)
                .ToListAsync();

            // Returns before any request when nothing is pending.
            if (invoices.Count == 0)
            {
                return;
            }

            if (baseUrl.EndsWith("/"))
            {
                baseUrl = baseUrl[..^1];
            }

            foreach (TelvezaUploadedInvoice entry in invoices)
            {
                // FileId is non-null here because of the query filter.
                var invoice = await TelvezaApiClient.GetInvoiceDetailsAsync(baseUrl, apiKeyId, apiSecret, entry.FileId!);

                // When no details come back, the entry is left untouched and is picked up again on
                // the next run.
                if(invoice is not null)
                {
                    entry.UploadIndex = invoice.UploadIndex;
                    entry.DownloadIndex = invoice.DownloadIndex;
                    entry.TelvezaStatus = invoice.TelvezaStatus;
                    entry.TelvezaProcessingStatus = invoice.TelvezaImportFileProcessingStatus;
                    entry.TelvezaStatusLastCheckedAt = DateTime.Now;

                    // Invoice has an error
                    // Assume the invoice has failed, because it can't be downloaded
                    if (invoice.TelvezaImportFileProcessingStatus == 9)
                    {
                        // A processing status of 9 overrides whatever status the service sent. -1
                        // is an end status, so the invoice is never checked again, and the
                        // downloader skips it.
                        entry.TelvezaStatus = -1;
                        entry.TelvezaProcessingMessage = invoice.TelvezaImportFileProcessingError;
                    }

                    // Saving after each invoice keeps earlier updates if a later call throws.
                    await context.SaveChangesAsync();
                }
            }
        }
    }
}
