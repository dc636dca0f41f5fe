/*
 * Turns extracted data into processed data synchronously, using three decimal-place settings for
 * prices.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

public interface IExcelDataProcessor
{
    ProcessedExcelExtractedDataOutcome ProcessExcelData(ExcelExtractedDataOutcome data, int priceDecimalPlaces, int maxPriceDecimalPlaces, int roundedPriceDecimalPlaces);
}
