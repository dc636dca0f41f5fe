namespace ExcelInvoicesProcessor.SqliteDb.Entities;

/// <summary>
/// A cached answer of the ANAF VAT-payer registry for one CUI; RequestedAt decides when it is stale.
/// </summary>
public class AnafCuiDetail
{
    public long Id { get; set; }
    public long Cui { get; set; }
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? RegCom { get; set; }
    public string? County { get; set; }
    public string? CountyCode { get; set; }
    public string? AutoCode { get; set; }
    public string? City { get; set; }
    public string? CityCode { get; set; }
    public bool IsActive { get; set; }
    public bool IsVatPayer { get; set; }
    public bool IsVatRegistered { get; set; }
    public string? RegistrationStatus { get; set; }
    public DateTime RequestedAt { get; set; }
}
