namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// One item of a registry request; the payload is lower-cased, e.g. {"cui":123,"data":"2026-12-13"}.
/// </summary>
public class AnafCompanyInfoQueryRequestModel
{
    public long Cui { get; set; }
    public DateTime Data { get; set; }
}
