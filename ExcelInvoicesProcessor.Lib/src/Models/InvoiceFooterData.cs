namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// Invoice totals in RON, summed from the lines.
/// </summary>
public class InvoiceFooterData
{
    public decimal TotalWithoutVatValue { get; set; }
    public decimal TotalVatValue { get; set; }
    public decimal TotalValue { get; set; }
}
