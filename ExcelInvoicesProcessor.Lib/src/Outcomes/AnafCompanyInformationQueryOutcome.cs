using ExcelInvoicesProcessor.Lib.Models;

namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// One registry answer: the companies found, the CUIs not found and the body as received.
/// </summary>
public class AnafCompanyInformationQueryOutcome
{
    public CompanyInformation[] Found { get; set; } = [];

    public long[] NotFound { get; set; } = [];

    public string RawResponse { get; set; } = "";
}
