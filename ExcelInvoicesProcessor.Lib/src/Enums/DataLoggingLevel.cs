/*
 * Levels numbered 0, 1 and 3; no member has the value 2.
 */
namespace ExcelInvoicesProcessor.Lib.Enums;


public enum DataLoggingLevel
{
    Info,
    Warning,
    Error = 3
}
