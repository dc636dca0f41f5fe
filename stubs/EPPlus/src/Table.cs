// Stand-in for EPPlus (OfficeOpenXml.Table, not used here: 5 and newer is non-commercial or paid):
// the table enums TalmeZo's export attributes use.
namespace OfficeOpenXml.Table;

/// <summary>The function a table column shows in the totals row.</summary>
public enum RowFunctions { None, Sum }

/// <summary>The built-in table style; the name matches Excel's "TableStyle" + name.</summary>
public enum TableStyles { Light1 }
