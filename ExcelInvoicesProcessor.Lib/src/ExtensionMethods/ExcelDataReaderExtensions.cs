/*
 * Reads a cell as a decimal by trying three reads in turn: as a double, then as a decimal, then as
 * a digits-only string. If all three fail, it rethrows the decimal read's error.
 */
using System.Data;
using ExcelDataReader;

namespace ExcelInvoicesProcessor.Lib.ExtensionMethods;

internal static class ExcelDataReaderExtensions
{
    public static decimal GetDecimalWithFallbacks(this IExcelDataReader reader, int column)
    {
        try
        {
            return Convert.ToDecimal(reader.GetDouble(column));
        }
        catch
        {
            try
            {
                return reader.GetDecimal(column);
            }
            catch
            {
                var value = reader.GetString(column);
                // Only ASCII digits pass this check, so "12.5" or "-3" rethrow. An empty string
                // passes the check but then fails in Convert.
                if (value.All(char.IsAsciiDigit))
                {
                    return Convert.ToDecimal(value);
                }

                throw;
            }
        }
    }
}
