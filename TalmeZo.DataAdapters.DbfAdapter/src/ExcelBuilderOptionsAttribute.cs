/*
 * Marks a property as a spreadsheet column: Index orders the columns, NumberFormat optionally sets
 * the Excel format, and HeaderName is stored with them.
 */
namespace TalmeZo.DataAdapters.DbfAdapter;

public class ExcelBuilderOptionsAttribute : Attribute
{
    public ExcelBuilderOptionsAttribute(int index, string? numberFormat=null, string? headerName=null)
    {
        Index = index;
        NumberFormat = numberFormat;
        HeaderName = headerName;
    }
    public int Index { get; }
    public string? NumberFormat { get; }

    public string? HeaderName { get; }
}
