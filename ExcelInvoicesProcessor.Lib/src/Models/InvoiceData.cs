/*
 * Pairs one invoice's header with its totals, each assigned before use.
 */
namespace ExcelInvoicesProcessor.Lib.Models;

public class InvoiceData
{
    public InvoiceHeaderData HeaderData { get; set; } = null!;
    public InvoiceFooterData FooterData { get; set; } = null!;
}
