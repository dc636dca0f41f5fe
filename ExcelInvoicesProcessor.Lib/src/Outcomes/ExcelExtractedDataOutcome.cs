namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// The rows read from a spreadsheet, or the header errors that stopped the read.
/// </summary>
public class ExcelExtractedDataOutcome
{
    public string OriginalFileName { get; set; } = "";

    public List<ExcelExtractedData> ExcelExtractedData { get; set; } = [];

    /// <summary>
    /// Rows left after the first empty column A; they are not read.
    /// </summary>
    public int ExtraLines { get; set; }

    public List<string> Errors { get; set; } = [];

    /// <summary>
    /// True when there are no errors.
    /// </summary>
    public bool IsSuccessful => Errors.Count == 0;
}
