namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// The buyer. Cui holds the digits of the fiscal code (9 for an "ext_" buyer); OriginalCui keeps
/// the text as given.
/// </summary>
public class InvoiceClientData
{
    public long Cui { get; set; }
    public string OriginalCui { get; set; } = "";
    public string ClientName { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public string NrRegCom { get; set; } = "";
    public string? ClientAddressStreet { get; set; }
    public string? ClientAddressCity { get; set; }
    public string? ClientAddressCountyCode { get; set; }
    public string? ClientAddressCountryCode { get; set; }
    public bool IsNaturalPerson { get; set; }
    public bool IsExternal { get; set; }
}
