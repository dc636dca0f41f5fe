namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// The registry's answer body: the companies found and the CUIs it does not know.
/// </summary>
public class AnafCompanyInformationQueryModel
{
    public AnafCompanyInformationFoundModel[] Found { get; set; } = [];
    public long[] NotFound { get; set; } = [];
}
