namespace ExcelInvoicesProcessor.Lib.Catalogs;

/// <summary>
/// The ISO 3166-1 alpha-2 codes, taken from the program's country picker list.
/// </summary>
public static class IsoCountryCodes
{
    public static readonly HashSet<string> Iso2Codes = [.. TalmeZo.CountryOption.Options.Select(x => x.Code)];
}
