using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// The rows of one invoice: those sharing a client CUI and an invoice number.
/// </summary>
public class GroupedExcelExtractedDataModel
{
    public string ClientCui { get; set; } = "";
    public string InvoiceNumber { get; set; } = "";
    public List<ExcelExtractedData> ExtractedData { get; set; } = [];
}
