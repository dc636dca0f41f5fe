namespace TalmeZo;

/// <summary>
/// The supplier's own details as entered in the company details dialog; stored as JSON in the
/// "SupplierDetails" app setting and copied into SupplierDetails for every XML build.
/// </summary>
public class SupplierDetailsFormModel
{
    public string? FiscalCode { get; set; }
    public string? OrganizationName { get; set; }
    /// <summary>
    /// The two-letter code of CountryOption, e.g. "RO".
    /// </summary>
    public string? CountryCode { get; set; }
    /// <summary>
    /// The county's car plate code (e.g. "CJ", "B") for a Romanian supplier; the mapper adds "RO-".
    /// </summary>
    public string? AddressCountrySubentity { get; set; }
    /// <summary>
    /// For Bucharest, one of the sectors SECTOR1 to SECTOR6.
    /// </summary>
    public string? AddressCityName { get; set; }
    public string? AddressStreetName { get; set; }
    public string? TradeRegistryCode { get; set; }
    public string? SocialCapital { get; set; }
    public string? OtherLegalInformation { get; set; }
    public string? BankAccount { get; set; }
    public string? BankName { get; set; }
    public string? ContactPerson { get; set; }
    public string? ContactEmail { get; set; }
}
