namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// The seller, as entered in the company details.
/// </summary>
public class SupplierDetails
{
    public string FiscalCode { get; set; } = "";
    public string OrganizationName { get; set; } = "";
    public string CountryCode { get; set; } = "";

    /// <summary>
    /// The county's car-plate code for a Romanian seller.
    /// </summary>
    public string? AddressCountrySubentity { get; set; }
    public string AddressCityName { get; set; } = "";
    public string AddressStreetName { get; set; } = "";
    public string? TradeRegistryCode { get; set; }
    public string? SocialCapital { get; set; }
    public string? OtherLegalInformation { get; set; }
    public string BankAccount { get; set; } = "";
    public string BankName { get; set; } = "";
    public string? ContactPerson { get; set; }
    public string? ContactEmail { get; set; }
}
