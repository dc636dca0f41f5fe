/*
 * Writes messages to the console through a Serilog logger built once in the constructor, choosing
 * the Serilog level from DataLoggingLevel.
 */
using ExcelInvoicesProcessor.Lib.Enums;
using Serilog;

namespace ExcelInvoicesProcessor.Lib.Infrastructure
{
    public class ConsoleDataLogger : IConsoleDataLogger
    {
        private readonly Serilog.Core.Logger _logger;

        public ConsoleDataLogger()
        {
            _logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
        }

        public void LogMessage(string message, DataLoggingLevel loggingLevel)
        {
            // Only Info, Warning and Error are mapped; any other value writes nothing.
            switch (loggingLevel)
            {
                case DataLoggingLevel.Info:
                    _logger.Information(message);
                    break;
                case DataLoggingLevel.Warning:
                    _logger.Warning(message);
                    break;
                case DataLoggingLevel.Error:
                    _logger.Error(message);
                    break;
            }

        }
    }
}
