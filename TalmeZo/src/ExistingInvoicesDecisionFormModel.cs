/*
 * Pairs an invoice already found in the service with the spreadsheet data it came from, so both
 * copies can be compared side by side and the user can pick one action for it. Every read-only
 * property reads through Container on each access: plain names read Container.Invoice and its
 * extracted spreadsheet data, and Telveza names read Container.TelvezaInvoice. The three decision
 * flags are mutually exclusive. Setting one to true clears the other two, so at most one is ever
 * true.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace TalmeZo;

internal class ExistingInvoicesDecisionFormModel
{
    private bool _shouldSkip = false;
    private bool _shouldUploadCorrective = false;
    private bool _shouldUploadAsIs = false;

    /// <summary>
    /// Must be set when the object is created; the properties below dereference it on every read
    /// and cache nothing, so replacing it changes every displayed value at once.
    /// </summary>
    public required AlreadyPresentInvoiceContainer Container { get; set; }
    
    public string InvoiceNumber => Container.Invoice.InvoiceNumber;
    public DateTime InvoiceIssuedDate => Container.Invoice.InvoiceIssuedDate;
    public string ClientCode => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceClientData.OriginalCui;
    public string ClientName => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceClientData.ClientName;
    /// <summary>
    /// Currency is taken from the first invoice line only; with no lines it is null rather than
    /// throwing.
    /// </summary>
    public string? InvoiceCurrency => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceLines.FirstOrDefault()?.InvoiceCurrency;
    public decimal TotalWithoutVatValue => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceData.FooterData.TotalWithoutVatValue;
    public decimal TotalVatValue => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceData.FooterData.TotalVatValue;
    public decimal TotalValue => Container.Invoice.SourceObject.ExcelExtractedData.InvoiceData.FooterData.TotalValue;
    
    /// <summary>
    /// Properties prefixed Telveza read the service copy, so each can be shown beside its
    /// spreadsheet counterpart.
    /// </summary>
    public string TelvezaInvoiceNumber => Container.TelvezaInvoice.InvoiceNumber;
    public DateTime? TelvezaInvoiceIssuedDate=> Container.TelvezaInvoice.IssuedDate;
    public string? TelvezaClientCode => Container.TelvezaInvoice.ClientCui;
    public string? TelvezaClientName => Container.TelvezaInvoice.ClientName;
    public decimal TelvezaTotalWithoutVatValue => Container.TelvezaInvoice.TaxExclusiveAmount;
    public decimal TelvezaTotalVatValue => Container.TelvezaInvoice.TaxTotalAmount;
    public decimal TelvezaTotalValue => Container.TelvezaInvoice.TaxInclusiveAmount;
    public long? TelvezaUploadIndex => Container.TelvezaInvoice.UploadIndex;
    public long? TelvezaDownloadIndex => Container.TelvezaInvoice.DownloadIndex;

    /// <summary>
    /// Setting false clears only this flag and leaves the others alone, so all three can be false,
    /// meaning no choice has been made yet.
    /// </summary>
    public bool ShouldSkip
    {
        get { return _shouldSkip; }
        set
        {
            _shouldSkip = value;
            if (value)
            {
                _shouldUploadCorrective = false;
                _shouldUploadAsIs = false;
            }
        }
    }

    public bool ShouldUploadCorrective
    {
        get { return _shouldUploadCorrective; }
        set
        {
            _shouldUploadCorrective = value;
            if (value)
            {
                _shouldSkip = false;
                _shouldUploadAsIs = false;
            }
        }
    }

    public bool ShouldUploadAsIs
    {
        get { return _shouldUploadAsIs; }
        set
        {
            _shouldUploadAsIs = value;
            if (value)
            {
                _shouldSkip = false;
                _shouldUploadCorrective = false;
            }
        }
    }
}
