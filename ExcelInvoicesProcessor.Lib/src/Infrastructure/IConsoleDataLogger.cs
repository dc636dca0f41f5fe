/*
 * Contract for logging one message at a given DataLoggingLevel.
 */
using ExcelInvoicesProcessor.Lib.Enums;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

public interface IConsoleDataLogger
{
    void LogMessage(string message, DataLoggingLevel loggingLevel);
}
