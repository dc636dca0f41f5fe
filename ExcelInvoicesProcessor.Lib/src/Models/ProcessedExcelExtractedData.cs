namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// One checked invoice. On a failed invoice, Exception says why, and the parts built before the
/// failing check are kept.
/// </summary>
public class ProcessedExcelExtractedData
{
    public InvoiceData InvoiceData { get; set; } = new();
    public InvoiceClientData InvoiceClientData { get; set; } = new();
    public List<InvoiceLineData> InvoiceLines { get; set; } = [];
    public Exception? Exception { get; set; }
}
