using ExcelInvoicesProcessor.Lib.Models;

namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// The invoices built from one file: those that passed the checks and those that failed one.
/// </summary>
public class ProcessedExcelExtractedDataOutcome
{
    public string FileName { get; set; } = "";

    /// <summary>
    /// The file name with every character other than a letter, digit or dot replaced by '_'.
    /// </summary>
    public string SanitizedFileName { get; set; } = "";

    public List<ProcessedExcelExtractedData> ProcessedExcelExtractedData { get; set; } = [];

    public List<ProcessedExcelExtractedData> FailedExcelExtractedData { get; set; } = [];
}
