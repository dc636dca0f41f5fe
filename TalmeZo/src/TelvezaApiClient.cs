/*
 * Wraps four calls to a remote invoice service, all sent through one shared static RestClient,
 * each carrying the same two API key headers and each trimming one trailing slash from the base
 * URL. UploadFilesAsync sends every prepared XML in one multipart request, then writes one local
 * SQLite row per container by matching service results on file name. LookupExistingInvoicesAsync
 * and GetInvoiceDetailsAsync query invoices already on the service, reporting failures to Sentry
 * before throwing. DownloadFileAsync returns the raw bytes of a PDF or archive, or null on
 * failure, and the nested classes are the JSON shapes Newtonsoft fills from responses.
 */
using ExcelInvoicesProcessor.SqliteDb;
using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RestSharp;
using Sentry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace TalmeZo;

internal class TelvezaApiClient
{
    /// <summary>
    /// Created with no base URL, so every request below passes an absolute URL and one instance
    /// serves any baseUrl.
    /// </summary>
    private static readonly RestClient RestClient = new RestClient();

    /// <summary>
    /// One entry per file in the bulk-upload response; FileName is the only key UploadFilesAsync
    /// uses to pair a result with its container.
    /// </summary>
    public class SentInvoiceResponseItem
    {
        public string FileName { get; set; }
        public string Error { get; set; }
        public string BatchId { get; set; } // The batch ID - Should be saved
        public string ImportEInvoiceFileUniqueId { get; set; } // The import file unique ID - Should be saved
    }

    /// <summary>
    /// Returns (ok, error, missing) counts whose sum equals containers.Count, e.g. 5 containers
    /// with 4 listed in the response, one of them carrying an Error, gives (3, 1, 1).
    /// </summary>
    public static async Task<(int successCount, int errorCount, int unknownCount)> UploadFilesAsync(string sqliteConnString, string baseUrl, string apiKeyId,
        string apiSecret, List<UblMappingContainer> containers)
    {
        // Rejects the whole batch before any database or network work, which also lets the
        // GeneratedXml! below rely on a non-null value.
        if (containers.Any(c => c.GeneratedXml == null))
        {
            throw new ArgumentException("At least one invoice has no generated XML data");
        }

        // Created outside the try, so the finally block disposes it on every exit path, including
        // the exceptions thrown for bad responses.
        var context = new SqliteDbContext(sqliteConnString);
        try
        {
            // The loaded list is discarded; the query reaches the database before the upload, so a
            // broken database fails here rather than after the files were sent.
            _ = await context.TelvezaUploadedInvoices.ToListAsync();

            if (baseUrl.EndsWith("/"))
            {
                baseUrl = baseUrl[..^1];
            }
            // ExecutePostAsync below sends this request as a POST, so the Method.Get given here
            // does not decide the verb.
            var request = new RestRequest($"{baseUrl}/QuickUpload/bulk-upload", Method.Get);

            request.AddHeader("API-Key-Id", apiKeyId);
            request.AddHeader("API-Key-Secret", apiSecret);

            // counter is the zero-based position of each file in the multipart list, so with
            // containers [A, B external, C external] the indexes are 1 and 2 and the query value
            // is "1,2".
            var counter = 0;
            var externalFilesIndexes = new List<int>();

            foreach (var container in containers)
            {
                if (container.IsExternal)
                {
                    externalFilesIndexes.Add(counter);
                }

                // Every file goes under the same form field "files", in the order of containers,
                // which is what the indexes above refer to.
                request.AddFile("files", container.GeneratedXml, container.XmlFileName, ContentType.Xml);
                counter++;
            }

            // Add the externalFilesIndexes as a comma-separated query param to the request
            if (externalFilesIndexes.Count > 0)
            {
                request.AddQueryParameter("externalIndexes", string.Join(",", externalFilesIndexes), true);
            }

            // A null body is checked first, so a transport failure throws without content, while a
            // failed status with a body throws with that body in the message.
            var response = await RestClient.ExecutePostAsync(request);
            if (response.Content == null)
            {
                throw new Exception($"No content received from Telveza API, status code {response.StatusCode}, response status {response.ResponseStatus}");
            }
            if (!response.IsSuccessful)
            {
                throw new Exception($"Could not process response from Telveza API, status code {response.StatusCode}, response status {response.ResponseStatus}, response content {response.Content}");
            }

            var jsonResponse = JsonConvert.DeserializeObject<List<SentInvoiceResponseItem>>(response.Content);
            if (jsonResponse == null)
            {
                throw new Exception(
                    $"Could not deserialize response from Telveza API, status code {response.StatusCode}, response status {response.ResponseStatus}, response content {response.Content}");
            }

            var okCount = 0;
            var errCount = 0;
            var missingCount = 0;

            // Each container gets a row whatever its outcome, and each row is saved on its own, so
            // rows written before a later exception stay in the database.
            foreach (var container in containers)
            {
                // The status is set to uploaded even for files the service reported as failed; the
                // failure shows only in UploadError.
                var model = new TelvezaUploadedInvoice
                {
                    CreatedAt = DateTime.Now,
                    InvoiceNumber = container.ExcelExtractedData.InvoiceData.HeaderData.InvoiceNumber,
                    InvoiceDate = container.ExcelExtractedData.InvoiceData.HeaderData.InvoiceIssuedDate,
                    ClientCui = container.ExcelExtractedData.InvoiceClientData.Cui.ToString()!,
                    ClientName = container.ExcelExtractedData.InvoiceClientData.ClientName,
                    FileName = container.XmlFileName,
                    FileJsonData = container.JsonExport,
                    FileXmlData = Encoding.UTF8.GetString(container.GeneratedXml!),
                    TelvezaStatus = (int)TelvezaUploaderFileStatus.UploadedToTelveza,
                    IsDownloaded = false,
                };
                // Exact, case-sensitive file name match taking the first hit; two containers with
                // the same XmlFileName would both pair with the same response item.
                var responseItem = jsonResponse.FirstOrDefault(x => x.FileName == container.XmlFileName);
                if (responseItem == null)
                {
                    // A file absent from the response is still stored, with a fixed Romanian
                    // message and no batch or file id, and the loop moves on.
                    missingCount++;
                    model.UploadError = "Nu a fost găsită în listă";
                    await context.TelvezaUploadedInvoices.AddAsync(model);
                    await context.SaveChangesAsync();
                    continue;
                }

                // Both ids are kept even when Error is set, so failed rows can still be traced on
                // the service side.
                model.BatchId = responseItem.BatchId;
                model.FileId = responseItem.ImportEInvoiceFileUniqueId;
                if (!string.IsNullOrWhiteSpace(responseItem.Error))
                {
                    model.UploadError = responseItem.Error;
                    errCount++;
                }
                else
                {
                    okCount++;
                }

                context.TelvezaUploadedInvoices.Add(model);
                await context.TelvezaUploadedInvoices.AddAsync(model);
                await context.SaveChangesAsync();
            }

            return (okCount, errCount, missingCount);
        }
        finally
        {
            if (context != null)
            {
                await context.DisposeAsync();
            }
        }
    }

    /// <summary>
    /// Fields shared by the list lookup and the details call; Newtonsoft fills them by property
    /// name.
    /// </summary>
    public class InvoiceDetailsResponseItemBase
    {
        public string InvoiceStandard { get; set; }
        public int TelvezaStatus { get; set; }
        public long? UploadIndex { get; set; }
        public DateTime? AnafUploadedAt { get; set; }
        public long? DownloadIndex { get; set; }
        public string AnafRequestErrorMessage { get; set; }

        public string InvoiceNumber { get; set; } = null!;
        public DateTime? IssuedDate { get; set; }
        public string SupplierName { get; set; } = null!;
        public string SupplierCui { get; set; } = null!;
        public string ClientName { get; set; } = null!;
        public string ClientCui { get; set; } = null!;
        public string TaxTotalCurrency { get; set; } = null!;
        public decimal TaxExclusiveAmount { get; set; }
        public decimal TaxInclusiveAmount { get; set; }
        public decimal? TaxTotalRonAmount { get; set; }
        public decimal TaxTotalAmount { get; set; }
    }

    /// <summary>
    /// Details-only shape that adds the service's import-file processing status and error to the
    /// base fields.
    /// </summary>
    public class InvoiceDetailsResponseItem : InvoiceDetailsResponseItemBase
    {
        public string TelvezaImportFileProcessingError { get; set; }
        public int TelvezaImportFileProcessingStatus { get; set; }
    }

    /// <summary>
    /// Queries by supplier CUI, invoice number and issue date, then filters the reply again locally
    /// so only an exact number on the same calendar day is returned; an empty list means no match.
    /// </summary>
    public static async Task<List<InvoiceDetailsResponseItemBase>> LookupExistingInvoicesAsync(string baseUrl, string apiKeyId,
        string apiSecret, CuiInvoiceNumberObject item)
    {
        if (baseUrl.EndsWith("/"))
        {
            baseUrl = baseUrl[..^1];
        }
        
        var request = new RestRequest($"{baseUrl}/QuickIssuedInvoiceActions/list", Method.Get);

        request.AddHeader("API-Key-Id", apiKeyId);
        request.AddHeader("API-Key-Secret", apiSecret);
        // Keeps only digits, so "RO 12345" is sent as "12345".
        request.AddParameter("Cui", string.Join("", item.SupplierCui.Where(char.IsDigit)), true);
        request.AddParameter("InvoiceNumber", item.InvoiceNumber, true);
        // Round-trip "O" format sends the full ISO 8601 date and time, including the offset or Z
        // when the Kind provides one.
        request.AddParameter("InvoiceIssuedDate", item.InvoiceIssuedDate.ToString("O"), true);

        var response = await RestClient.ExecuteGetAsync(request);
        if (response.Content == null)
        {
            throw new Exception($"No content received from the API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }
        if (!response.IsSuccessful)
        {
            // The response body goes to Sentry as an extra, while the thrown message leaves it
            // out.
            SentrySdk.CaptureMessage($"Could not process response from API in LookupExistingInvoicesAsync, status code {response.StatusCode}, response status {response.ResponseStatus}", s =>
            {
                s.SetExtra
                (
                    "ResponseContent",
                    response.Content
                );
            }, SentryLevel.Error);
            throw new Exception($"Could not process response from API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }

        var jsonResponse = JsonConvert.DeserializeObject<List<InvoiceDetailsResponseItemBase>>(response.Content);
        if (jsonResponse == null)
        {
            SentrySdk.CaptureMessage($"Could not deserialize response from API in LookupExistingInvoicesAsync, status code {response.StatusCode}, response status {response.ResponseStatus}", s =>
            {
                s.SetExtra
                (
                    "ResponseContent",
                    response.Content
                );
            }, SentryLevel.Error);
            throw new Exception($"Could not deserialize response from API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }

        // A missing IssuedDate becomes DateTime.MinValue here, so such an entry matches only a
        // lookup date on that same day.
        return jsonResponse.Where(ii =>
                ii.InvoiceNumber.Equals(item.InvoiceNumber, StringComparison.InvariantCulture) &&
                item.InvoiceIssuedDate.Date == ii.IssuedDate.GetValueOrDefault().Date)
            .ToList();
    }

    /// <summary>
    /// Fetches one invoice by its file unique id, with the same failure handling as the lookup:
    /// report to Sentry with the body, then throw.
    /// </summary>
    public static async Task<InvoiceDetailsResponseItem> GetInvoiceDetailsAsync(string baseUrl, string apiKeyId,
        string apiSecret, string fileUniqueId)
    {
        if (baseUrl.EndsWith("/"))
        {
            baseUrl = baseUrl[..^1];
        }
        
        var request = new RestRequest($"{baseUrl}/QuickIssuedInvoiceActions/invoice-details", Method.Get);

        request.AddHeader("API-Key-Id", apiKeyId);
        request.AddHeader("API-Key-Secret", apiSecret);
        request.AddParameter("fileUniqueId", fileUniqueId, true);

        var response = await RestClient.ExecuteGetAsync(request);
        if (response.Content == null)
        {
            throw new Exception($"No content received from the API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }
        if (!response.IsSuccessful)
        {
            SentrySdk.CaptureMessage($"Could not process response from API in GetInvoiceDetailsAsync, status code {response.StatusCode}, response status {response.ResponseStatus}", s =>
            {
                s.SetExtra
                (
                    "ResponseContent",
                    response.Content
                );
            }, SentryLevel.Error);
            throw new Exception($"Could not process response from API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }

        var jsonResponse = JsonConvert.DeserializeObject<InvoiceDetailsResponseItem>(response.Content);
        // A JSON body of the literal null deserializes to null and ends here rather than returning
        // null to the caller.
        if (jsonResponse == null)
        {
            SentrySdk.CaptureMessage($"Could not deserialize response from API in GetInvoiceDetailsAsync, status code {response.StatusCode}, response status {response.ResponseStatus}", s =>
            {
                s.SetExtra
                (
                    "ResponseContent",
                    response.Content
                );
            }, SentryLevel.Error);
            throw new Exception($"Could not deserialize response from API, status code {response.StatusCode}, response status {response.ResponseStatus}");
        }

        return jsonResponse;
    }

    /// <summary>
    /// Returns the file bytes, or null when the request yields no body or a failed status; those
    /// cases are neither thrown nor reported to Sentry.
    /// </summary>
    public static async Task<byte[]?> DownloadFileAsync(string uniqueId, TelvezaInvoiceFilesDownloader.FileType fileType,
        string baseUrl, string apiKeyId, string apiSecret)
    {
        if (baseUrl.EndsWith("/"))
        {
            baseUrl = baseUrl[..^1];
        }
        
        // Maps the requested type to its endpoint segment; any other enum value throws before a
        // request is built.
        var fileTypeString = fileType switch
        {
            TelvezaInvoiceFilesDownloader.FileType.Pdf => "invoice-pdf-file",
            TelvezaInvoiceFilesDownloader.FileType.Xml => "invoice-anaf-archive",
            _ => throw new ArgumentException($"Unknown file type: {fileType}", nameof(fileType))
        };

        var request = new RestRequest($"{baseUrl}/QuickIssuedInvoiceActions/{fileTypeString}", Method.Get);

        request.AddHeader("API-Key-Id", apiKeyId);
        request.AddHeader("API-Key-Secret", apiSecret);
        request.AddParameter("fileUniqueId", uniqueId, true);

        var response = await RestClient.ExecuteGetAsync(request);
        if (response.Content == null)
        {
            return null;
        }
        if (!response.IsSuccessful)
        {
            return null;
        }

        // RawBytes is returned rather than Content so binary files such as PDFs pass through
        // without text decoding.
        return response.RawBytes;
    }
}
