/*
 * A flat row bound to the previously-sent-invoices grid and filled field by field from each stored
 * upload record. FileJsonData and FileXmlData travel along without a grid column, and UploadIndex
 * and DownloadIndex may be null.
 */
using System;

namespace TalmeZo;

public class PreviouslySentInvoicesFormGridModel
{
    public long Id { get; set; }
    public DateTime CreatedAt { get; set; }
    public string InvoiceNumber { get; set; }
    public DateTime InvoiceDate { get; set; }
    public string ClientCui { get; set; }
    public string ClientName { get; set; }
    public string FileName { get; set; }
    public string BatchId { get; set; }
    public string FileId { get; set; }
    public string UploadError { get; set; }
    public string FileJsonData { get; set; }
    public string FileXmlData { get; set; }
    public long? UploadIndex { get; set; }
    public long? DownloadIndex { get; set; }
    public bool IsDownloaded { get; set; }
}
