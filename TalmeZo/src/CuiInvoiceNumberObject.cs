/*
 * Pairs a SupplierCui, invoice number and issue date with a source UblMappingContainer.
 */
using System;

namespace TalmeZo;

internal class CuiInvoiceNumberObject
{
    public string SupplierCui { get; set; }
    public string InvoiceNumber { get; set; }
    public DateTime InvoiceIssuedDate { get; set; }
    public UblMappingContainer SourceObject { get; set; }
}
