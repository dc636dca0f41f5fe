#nullable disable
using System.Xml.Serialization;

namespace ExcelInvoicesProcessor.Lib.Internal;

using System;

// Members follow the order of the UBL 2.1 Invoice schema sequence.

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Invoice)]
[XmlRoot("Invoice", Namespace = UblNamespaces.Invoice, IsNullable = false)]
public class InvoiceType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CustomizationIDType CustomizationID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IssueDateType IssueDate { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public DueDateType DueDate { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public InvoiceTypeCodeType InvoiceTypeCode { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NoteType[] Note { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public DocumentCurrencyCodeType DocumentCurrencyCode { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxCurrencyCodeType TaxCurrencyCode { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public BuyerReferenceType BuyerReference { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public OrderReferenceType OrderReference { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public DocumentReferenceType[] DespatchDocumentReference { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public SupplierPartyType AccountingSupplierParty { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public CustomerPartyType AccountingCustomerParty { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public PaymentMeansType[] PaymentMeans { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public PaymentTermsType[] PaymentTerms { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public TaxTotalType[] TaxTotal { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public MonetaryTotalType LegalMonetaryTotal { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cac)]
    public InvoiceLineType[] InvoiceLine { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.CreditNote)]
[XmlRoot("CreditNote", Namespace = UblNamespaces.CreditNote, IsNullable = false)]
public class CreditNoteType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NoteType[] Note { get; set; }
}
