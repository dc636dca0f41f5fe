/*
 * Checks that ConsoleDataLogger writes the message with its level's three-letter tag, ending in a
 * bracket, to standard output; Console.Out is redirected into a StringWriter for the call.
 */
using ExcelInvoicesProcessor.Lib.Enums;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using Xunit;

namespace TalmeZo.Tests;

public class ConsoleDataLoggerTests
{
    [Theory]
    [InlineData(DataLoggingLevel.Info, "INF] Invoice F-100 mapped")]
    [InlineData(DataLoggingLevel.Warning, "WRN] Invoice F-100 mapped")]
    [InlineData(DataLoggingLevel.Error, "ERR] Invoice F-100 mapped")]
    public void LogMessage_WritesTheLevelLineToTheConsole(DataLoggingLevel level, string line)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            new ConsoleDataLogger().LogMessage("Invoice F-100 mapped", level);
        }
        finally
        {
            // Restoring Console.Out in finally keeps output from later tests on the real console
            // even if LogMessage throws.
            Console.SetOut(console);
        }

        Assert.Contains(line, output.ToString());
    }
}
