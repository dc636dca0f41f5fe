// Stand-in for EPPlus (OfficeOpenXml.Attributes, not used here: 5 and newer is non-commercial or
// paid): the attributes that shape what ExcelRange.LoadFromCollection writes.
using OfficeOpenXml.Table;

namespace OfficeOpenXml.Attributes;

/// <summary>How a loaded collection is laid out as an Excel table.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class EpplusTableAttribute : Attribute
{
    public bool AutofitColumns { get; set; }
    public bool PrintHeaders { get; set; }
    public bool ShowTotal { get; set; }
    public TableStyles TableStyle { get; set; }
}

/// <summary>The formats and totals of one property's column.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class EpplusTableColumnAttribute : Attribute
{
    public string? NumberFormat { get; set; }
    public string? TotalsRowNumberFormat { get; set; }
    public RowFunctions TotalsRowFunction { get; set; }
}

/// <summary>Leaves the property out of the loaded table.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class EpplusIgnoreAttribute : Attribute;
