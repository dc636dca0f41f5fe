/*
 * A plain data holder with no behaviour. Required text columns default to an empty string rather
 * than null, and optional columns stay null when absent. Date and decimal columns default to
 * DateTime.MinValue and 0, so a value that was never set looks the same as a zero cell.
 */
namespace ExcelInvoicesProcessor.Lib.Outcomes;

/// <summary>
/// One spreadsheet row as read, before any check: columns A to R, then the optional columns from S.
/// </summary>
public class ExcelExtractedData
{
    public string ClientName { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public string NrRegCom { get; set; } = "";
    /// <summary>
    /// This is text here, while the registry outcomes hold CUIs as long, so a conversion has to sit
    /// between this row and any registry lookup.
    /// </summary>
    public string Cui { get; set; } = "";
    public string InvoiceNumber { get; set; } = "";
    public DateTime InvoiceIssuedDate { get; set; }
    public DateTime InvoiceDueDate { get; set; }
    public string ProductName { get; set; } = "";
    public string? ProductCode { get; set; }
    public decimal Quantity { get; set; }
    public string MeasurementUnit { get; set; } = "";
    public decimal Price { get; set; }
    public string? CurrencyCode { get; set; }
    public decimal CurrencyRate { get; set; }
    public decimal VatPercent { get; set; }
    public decimal VatBase { get; set; }
    public decimal VatValue { get; set; }
    public decimal TaxInclusiveAmount { get; set; }
    public string? InvoiceCurrency { get; set; }
    /// <summary>
    /// This is nullable, unlike VatValue, so a missing optional column can still be told apart from
    /// a zero amount.
    /// </summary>
    public decimal? VatValueLocalCurrency { get; set; }
    public string? LineDetails { get; set; }
    public string? InvoiceDetails { get; set; }
    public string? ClientAddressCity { get; set; }
    public string? ClientAddressStreet { get; set; }
    public string? ClientAddressCountyCode { get; set; }
    public string? ClientAddressCountryCode { get; set; }
    public string? DespatchDocumentReference { get; set; }
    public string? ProductStandardCode { get; set; }
    public string? InvoiceTypeCode { get; set; }
    public string? InvoiceBuyerReference { get; set; }
    public string? BuyerOrderReference { get; set; }
    public string? LineCpvCode { get; set; }
}
