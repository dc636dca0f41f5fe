// Stand-in for DevExpress.Utils.FormatInfo and the DevExpress.Data enums (DevExpress WinForms suite,
// not served), with only what TalmeZo's grid columns use.
namespace DevExpress.Utils
{
    /// <summary>What kind of value a display format is for.</summary>
    public enum FormatType { None, Numeric, DateTime }

    /// <summary>A .NET format string a column shows its values with.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }
}

namespace DevExpress.Data
{
    /// <summary>How a column summary folds its values.</summary>
    public enum SummaryItemType { Sum }

    /// <summary>Direction a column sorts the rows in.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
}
