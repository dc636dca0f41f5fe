/*
 * Entity for the upload history table. Each row keeps the JSON and XML that were sent, the batch
 * and file ids returned, any upload error and the last polled status.
 */
namespace ExcelInvoicesProcessor.SqliteDb.Entities;

/// <summary>
/// One invoice sent to Telveza, with the ids the service gave it and its latest known status.
/// </summary>
public class TelvezaUploadedInvoice
{
    public long Id { get; set; }
    public DateTime CreatedAt { get; set; }
    public string InvoiceNumber { get; set; } = null!;
    public DateTime InvoiceDate { get; set; }
    public string ClientCui { get; set; } = null!;
    public string? ClientName { get; set; }
    public string? FileName { get; set; }
    public string? FileJsonData { get; set; }
    public string? FileXmlData { get; set; }
    public string? BatchId { get; set; }
    public string? FileId { get; set; }
    public string? UploadError { get; set; }
    /// <summary>
    /// Holds 0 from TelvezaUploaderFileStatus right after the upload, until a later status check
    /// stores the service's code.
    /// </summary>
    public int TelvezaStatus { get; set; }
    public int? TelvezaProcessingStatus { get; set; }
    public string? TelvezaProcessingMessage { get; set; }
    /// <summary>
    /// Nullable, so a row that was never checked can be told apart from one that was.
    /// </summary>
    public DateTime? TelvezaStatusLastCheckedAt { get; set; }
    public long? UploadIndex { get; set; }
    public long? DownloadIndex { get; set; }
    public bool IsDownloaded { get; set; }
}
