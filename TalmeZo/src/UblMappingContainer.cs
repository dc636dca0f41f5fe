using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace TalmeZo;

/// <summary>
/// Carries one invoice from the import through the XML build to the upload: the processed data,
/// its grid rows, the file names and what the build produced.
/// </summary>
internal class UblMappingContainer
{
    public string FileName { get; set; }
    public string SanitizedFileName { get; set; }
    public ProcessedExcelExtractedData ExcelExtractedData { get; set; }
    public string XmlFileName { get; set; }
    public string JsonFileName { get; set; }
    public List<FormGridItem> FormGridItems { get; set; } = new();
    public UblMappingOutcome? UblMappingOutcome { get; set; }
    [Newtonsoft.Json.JsonIgnore]
    public string? JsonExport { get; set; }
    public byte[]? GeneratedXml { get; set; }

    /// <summary>
    /// An external ('ext_') buyer's invoice, which Telveza must not send to ANAF.
    /// </summary>
    public bool IsExternal => ExcelExtractedData.InvoiceClientData.IsExternal;
}
