/*
 * Three actions with no explicit values, so they number 0, 1 and 2.
 */
namespace ExcelInvoicesProcessor.Lib.Enums;

public enum AnafCuiDetailsDbActionType
{
    UseAsItIs,
    ToQuery,
    ToUpdate
}
