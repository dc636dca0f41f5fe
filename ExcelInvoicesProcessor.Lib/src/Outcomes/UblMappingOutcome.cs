using ExcelInvoicesProcessor.Lib.Internal;

namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// A mapped UBL invoice and the defaults the mapper filled in, as warning texts.
/// </summary>
public class UblMappingOutcome
{
    public InvoiceType Invoice { get; set; } = null!;

    public List<string> Warnings { get; set; } = [];
}
