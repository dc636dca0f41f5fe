using System.Collections.ObjectModel;
using ExcelInvoicesProcessor.Lib.ExtensionMethods;

namespace ExcelInvoicesProcessor.Lib.Catalogs;

/// <summary>
/// One postal code entry: code as text and number, county code, locality and street name.
/// </summary>
public class RomanianPostCode
{
    public string CodPostal { get; set; }

    public int CodPostalNumeric { get; set; }

    public string CodJudet { get; set; }

    public string Localitate { get; set; }

    public string DenumireArtera { get; set; }

    /// <summary>
    /// Shared read-only catalog of all entries.
    /// </summary>
    public static readonly ReadOnlyCollection<RomanianPostCode> PostCodes;
}
