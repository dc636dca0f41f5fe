/*
 * One spreadsheet row, holding one invoice line with its invoice and client data. ExcelBuilder
 * writes each property here as a column, ordered by the Index in its attribute, so the Index
 * numbers, not the declaration order, fix the layout.
 */
namespace TalmeZo.DataAdapters.DbfAdapter;

public class ExcelObject
{
    /// <summary>
    /// Indexes run from 1 with no gaps, so each Index equals its column number in the sheet.
    /// </summary>
    [ExcelBuilderOptions(1, null, "Client name")]
    public string ClientName { get; set; }

    [ExcelBuilderOptions(2, null, "Client code")]
    public string ClientCode { get; set; }

    [ExcelBuilderOptions(3, null, "Tax Number / PIN")]
    public string TaxNumber { get; set; }

    [ExcelBuilderOptions(4, null, "VAT Number")]
    public string VatNumber { get; set; }

    [ExcelBuilderOptions(5)]
    public string InvoiceNo { get; set; }

    /// <summary>
    /// The format string makes Excel show the stored date as day.month.year.
    /// </summary>
    [ExcelBuilderOptions(6, "dd.MM.yyyy")]
    public DateTime InvoiceDate { get; set; }

    [ExcelBuilderOptions(7, "dd.MM.yyyy")]
    public DateTime InvoiceDueDate { get; set; }

    [ExcelBuilderOptions(8)]
    public string ProductName { get; set; }

    [ExcelBuilderOptions(9)]
    public string ProductCode { get; set; }

    /// <summary>
    /// Plain decimal properties like this one are written as numbers with a two-to-five-decimal
    /// format unless the attribute gives one.
    /// </summary>
    [ExcelBuilderOptions(10)]
    public decimal Quantity { get; set; }

    [ExcelBuilderOptions(11)]
    public string Measure { get; set; }

    [ExcelBuilderOptions(12)]
    public decimal Price { get; set; }

    [ExcelBuilderOptions(13)]
    public string CurrencyCode { get; set; }

    [ExcelBuilderOptions(14)]
    public decimal CurrencyRate { get; set; }

    [ExcelBuilderOptions(15)]
    public decimal VatPercent { get; set; }

    [ExcelBuilderOptions(16)]
    public decimal VatBase { get; set; }

    [ExcelBuilderOptions(17)]
    public decimal VatValue { get; set; }

    [ExcelBuilderOptions(18)]
    public decimal TotalIncludingVat { get; set; }

    [ExcelBuilderOptions(19)]
    public string InvoiceCurrency { get; set; }
    /// <summary>
    /// Because it is decimal? rather than decimal, this column is written without the default
    /// number format.
    /// </summary>
    [ExcelBuilderOptions(20)]
    public decimal? VatValueLocalCurrency { get; set; }

    [ExcelBuilderOptions(21)]
    public string LineDetails { get; set; }

    [ExcelBuilderOptions(22)]
    public string InvoiceDetails { get; set; }

    [ExcelBuilderOptions(23)]
    public string ClientAddressCity { get; set; }

    [ExcelBuilderOptions(24)]
    public string ClientAddressStreet { get; set; }

    [ExcelBuilderOptions(25)]
    public string ClientAddressCountyCode { get; set; }

    [ExcelBuilderOptions(26)]
    public string ClientAddressCountryCode { get; set; }

    /// <summary>
    /// Left null unless the invoice has a despatch note number greater than zero.
    /// </summary>
    [ExcelBuilderOptions(27)]
    public string DespatchDocumentReference { get; set; }
}
