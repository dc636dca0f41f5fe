namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// One checked invoice line. Original values are in the line's currency, Ron values converted at
/// CurrencyRate.
/// </summary>
public class InvoiceLineData
{
    public int LineNumber { get; set; }
    public string ProductName { get; set; } = "";
    public string ProductCode { get; set; } = "";
    public string ProductStandardCode { get; set; } = "";
    public decimal Quantity { get; set; }
    public string MeasurementUnit { get; set; } = "";
    public string CurrencyCode { get; set; } = "";
    public decimal CurrencyRate { get; set; }
    public decimal OriginalPricePerUnit { get; set; }
    public decimal RonPricePerUnit { get; set; }
    public decimal VatPercent { get; set; }
    public decimal OriginalTotalWithoutVatValue { get; set; }
    public decimal RonTotalWithoutVatValue { get; set; }
    public decimal OriginalVatValue { get; set; }
    public decimal VatValueLocalCurrency { get; set; }
    public decimal OriginalTotalValue { get; set; }

    /// <summary>
    /// The currency the invoice is to be written in; blank means RON.
    /// </summary>
    public string? InvoiceCurrency { get; set; }
    public string? LineDetails { get; set; }
    public string? LineCpvCode { get; set; }
}
