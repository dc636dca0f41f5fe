/*
 * Holds one invoice line flattened for EPPlus table export, with the invoice's header fields
 * repeated on every row. Properties marked EpplusIgnore are kept for code but get no column. A
 * totals row sums the four monetary value columns.
 */
using System;
using OfficeOpenXml.Attributes;
using OfficeOpenXml.Table;

namespace TalmeZo;

[EpplusTable(
    AutofitColumns = true,
    PrintHeaders = true,
    ShowTotal = true,
    TableStyle = TableStyles.Light1)]
public class FormGridItem
{
    /// <summary>
    /// Rows with the same number and issue date share a key, so lines can be grouped back into
    /// invoices. The same number issued on another day gets a different key. The date part is
    /// two-digit day, two-digit month and four-digit year, separated by dots.
    /// </summary>
    [EpplusIgnore]
    public string GroupingKey => $"{InvoiceNumber} / {InvoiceIssuedDate:dd.MM.yyyy}";

    [EpplusTableColumn(NumberFormat = "@")]
    public string InvoiceNumber { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "@")]
    public string InvoiceTypeCode { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "dd/MM/yyyy")]
    public DateTime InvoiceIssuedDate { get; set; }

    [EpplusTableColumn(NumberFormat = "dd/MM/yyyy")]
    public DateTime? InvoiceDueDate { get; set; }

    [EpplusTableColumn(NumberFormat = "@")]
    public string? InvoiceBuyerReference { get; set; }

    /// <summary>
    /// Invoice-level totals stay off the sheet because repeating them on every line would break the
    /// column sums. The per-line Original values carry what the totals row adds up.
    /// </summary>
    [EpplusIgnore]
    public decimal TotalWithoutVatValue { get; set; }

    [EpplusIgnore]
    public decimal TotalVatValue { get; set; }

    [EpplusIgnore]
    public decimal TotalValue { get; set; }

    [EpplusTableColumn(NumberFormat = "@")]
    public string ClientName { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "@")]
    public string ClientCode { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "@")]
    public string? NrRegCom { get; set; } = null!;

    [EpplusIgnore]
    public string OriginalCui { get; set; } = null!;
    [EpplusTableColumn(NumberFormat = "@")]
    public long Cui { get; set; }

    [EpplusTableColumn(NumberFormat = "0")]
    public int LineNumber { get; set; }

    [EpplusTableColumn(NumberFormat = "@")]
    public string ProductName { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "@")]
    public string ProductCode { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "@")]
    public string? ProductStandardCode { get; set; }

    /// <summary>
    /// Shows at least two and at most five decimals, so 1.5 displays as 1.50 and 1.234567 as
    /// 1.23457.
    /// </summary>
    [EpplusTableColumn(NumberFormat = "#,##0.00###")]
    public decimal Quantity { get; set; }

    [EpplusTableColumn(NumberFormat = "@")]
    public string? MeasurementUnit { get; set; }

    [EpplusTableColumn(NumberFormat = "#,##0.00#####")]
    public decimal? OriginalPricePerUnit { get; set; }

    [EpplusTableColumn(NumberFormat = "#,##0.00#####")]
    public decimal? RonPricePerUnit { get; set; }

    [EpplusTableColumn(NumberFormat = "@")]
    public string CurrencyCode { get; set; } = null!;

    [EpplusTableColumn(NumberFormat = "#,##0.00###")]
    public decimal CurrencyRate { get; set; }

    /// <summary>
    /// Format 0 shows a whole number, so a stored 19 displays as 19 and 9.5 displays rounded as 10.
    /// </summary>
    [EpplusTableColumn(NumberFormat = "0")]
    public decimal VatPercent { get; set; }

    /// <summary>
    /// The totals row uses Sum over every line in the table, not per invoice.
    /// </summary>
    [EpplusTableColumn(NumberFormat = "#,##0.00", TotalsRowNumberFormat = "#,##0.00", TotalsRowFunction = RowFunctions.Sum)]
    public decimal OriginalTotalWithoutVatValue { get; set; }

    [EpplusTableColumn(NumberFormat = "#,##0.00", TotalsRowNumberFormat = "#,##0.00", TotalsRowFunction = RowFunctions.Sum)]
    public decimal RonTotalWithoutVatValue { get; set; }

    [EpplusTableColumn(NumberFormat = "#,##0.00", TotalsRowNumberFormat = "#,##0.00", TotalsRowFunction = RowFunctions.Sum)]
    public decimal OriginalVatValue { get; set; }

    [EpplusTableColumn(NumberFormat = "#,##0.00", TotalsRowNumberFormat = "#,##0.00", TotalsRowFunction = RowFunctions.Sum)]
    public decimal OriginalTotalValue { get; set; }
}
