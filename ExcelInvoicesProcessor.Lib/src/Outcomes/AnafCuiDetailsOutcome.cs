namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// One company's registry details, as cached in the local database.
/// </summary>
public class AnafCuiDetailsOutcome
{
    public long Cui { get; set; }
    public string? CompanyName { get; set; }
    public string? RegComNo { get; set; }
    public string? Address { get; set; }
    public string? CityName { get; set; }
    public string? CityCode { get; set; }
    public string? CountyName { get; set; }
    public string? CountyCode { get; set; }
    public string? CountyCarPlateCode { get; set; }
    public bool IsVatPayer { get; set; }

    /// <summary>
    /// The registry's registration text, e.g. "INREGISTRAT din data 01.02.2001" or one starting
    /// with "RADIAT" for a struck-off company.
    /// </summary>
    public string? RegistrationStatus { get; set; }
}
