using ExcelInvoicesProcessor.Lib.Enums;
using ExcelInvoicesProcessor.SqliteDb.Entities;

namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// A requested CUI with its cached row, if any, and what to do about it.
/// </summary>
public class AnafCuiDetailsDbModel
{
    public long Cui { get; set; }
    public AnafCuiDetail? AnafCuiDetail { get; set; }
    public AnafCuiDetailsDbActionType ActionType { get; set; }
}
