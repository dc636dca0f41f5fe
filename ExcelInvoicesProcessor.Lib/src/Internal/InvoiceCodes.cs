/*
 * Static lookup tables that map unit names, with a "default" entry, to unit codes, and decimal
 * keys to tax category letters.
 */
namespace ExcelInvoicesProcessor.Lib.Internal;

public static class InvoiceCodes
{
    /// <summary>
    /// The default comparer is case-sensitive, so "KG" has no entry.
    /// </summary>
    public static Dictionary<string, string> LineQuantityValues = new()
    {
        { "default", "XPP" },
        { "mp", "MTK" },
        { "kg", "KGM" },
        { "loc", "XPP" },
        { "pc", "XPP" },
        { "pcs", "XPP" },
        { "month", "MON" },
        { "l", "LTR" }
    };

    public static Dictionary<decimal, string> LineClassifiedTaxCategory = new()
    {
        { -1, "S" },
        { 0, "E" },
    };
}
