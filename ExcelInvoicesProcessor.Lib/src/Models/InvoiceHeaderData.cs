namespace ExcelInvoicesProcessor.Lib.Models;

public class InvoiceHeaderData
{
    public string InvoiceNumber { get; set; } = "";
    public DateTime InvoiceIssuedDate { get; set; }
    public DateTime? InvoiceDueDate { get; set; }

    /// <summary>
    /// One of 380, 381 (credit note), 384 and 751, or null when the sheet gives none.
    /// </summary>
    public string? InvoiceTypeCode { get; set; }
    public string? InvoiceDetails { get; set; }
    public string? BuyerReference { get; set; }
    public string? BuyerOrderReference { get; set; }
    public string? DespatchDocumentReference { get; set; }
}
