#nullable disable
using System.Xml.Serialization;

namespace ExcelInvoicesProcessor.Lib.Internal;

using System;

// Members follow the order of the UBL 2.1 schema sequences; cac members take the type's namespace.

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class DocumentReferenceType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class OrderReferenceType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class SupplierPartyType
{
    /// <remarks/>
    public PartyType Party { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class CustomerPartyType
{
    /// <remarks/>
    public PartyType Party { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PartyType
{
    /// <remarks/>
    [XmlElement]
    public PartyIdentificationType[] PartyIdentification { get; set; }

    /// <remarks/>
    [XmlElement]
    public PartyNameType[] PartyName { get; set; }

    /// <remarks/>
    public AddressType PostalAddress { get; set; }

    /// <remarks/>
    [XmlElement]
    public PartyTaxSchemeType[] PartyTaxScheme { get; set; }

    /// <remarks/>
    [XmlElement]
    public PartyLegalEntityType[] PartyLegalEntity { get; set; }

    /// <remarks/>
    public ContactType Contact { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PartyIdentificationType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PartyNameType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NameType1 Name { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class AddressType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public StreetNameType StreetName { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public AdditionalStreetNameType AdditionalStreetName { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CityNameType CityName { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CountrySubentityType CountrySubentity { get; set; }

    /// <remarks/>
    public CountryType Country { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class CountryType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IdentificationCodeType IdentificationCode { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PartyTaxSchemeType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CompanyIDType CompanyID { get; set; }

    /// <remarks/>
    public TaxSchemeType TaxScheme { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class TaxSchemeType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PartyLegalEntityType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public RegistrationNameType RegistrationName { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CompanyIDType CompanyID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public CompanyLegalFormType CompanyLegalForm { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class ContactType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NameType1 Name { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public ElectronicMailType ElectronicMail { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PaymentMeansType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public PaymentMeansCodeType PaymentMeansCode { get; set; }

    /// <remarks/>
    public FinancialAccountType PayeeFinancialAccount { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class FinancialAccountType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NameType1 Name { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PaymentTermsType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NoteType[] Note { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class TaxTotalType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxAmountType TaxAmount { get; set; }

    /// <remarks/>
    [XmlElement]
    public TaxSubtotalType[] TaxSubtotal { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class TaxSubtotalType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxableAmountType TaxableAmount { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxAmountType TaxAmount { get; set; }

    /// <remarks/>
    public TaxCategoryType TaxCategory { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class TaxCategoryType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public PercentType1 Percent { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxExemptionReasonType[] TaxExemptionReason { get; set; }

    /// <remarks/>
    public TaxSchemeType TaxScheme { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class MonetaryTotalType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public LineExtensionAmountType LineExtensionAmount { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxExclusiveAmountType TaxExclusiveAmount { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public TaxInclusiveAmountType TaxInclusiveAmount { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public PayableAmountType PayableAmount { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class InvoiceLineType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NoteType[] Note { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public InvoicedQuantityType InvoicedQuantity { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public LineExtensionAmountType LineExtensionAmount { get; set; }

    /// <remarks/>
    public ItemType Item { get; set; }

    /// <remarks/>
    public PriceType Price { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class ItemType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public DescriptionType[] Description { get; set; }

    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public NameType1 Name { get; set; }

    /// <remarks/>
    public ItemIdentificationType SellersItemIdentification { get; set; }

    /// <remarks/>
    public ItemIdentificationType StandardItemIdentification { get; set; }

    /// <remarks/>
    [XmlElement]
    public CommodityClassificationType[] CommodityClassification { get; set; }

    /// <remarks/>
    [XmlElement]
    public TaxCategoryType[] ClassifiedTaxCategory { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class ItemIdentificationType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public IDType ID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class CommodityClassificationType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public ItemClassificationCodeType ItemClassificationCode { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cac)]
public class PriceType
{
    /// <remarks/>
    [XmlElement(Namespace = UblNamespaces.Cbc)]
    public PriceAmountType PriceAmount { get; set; }
}
