#nullable disable
using System.Xml.Serialization;

namespace ExcelInvoicesProcessor.Lib.Internal;

using System;

/// <summary>
/// The UBL 2.1 namespaces of the documents and of their aggregate (cac) and basic (cbc) parts.
/// </summary>
internal static class UblNamespaces
{
    internal const string Invoice = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
    internal const string CreditNote = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
    internal const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    internal const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class AmountType
{
    /// <remarks/>
    [XmlAttribute]
    public string currencyID { get; set; }

    /// <remarks/>
    [XmlText]
    public decimal Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxableAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class LineExtensionAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxExclusiveAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxInclusiveAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class PayableAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class PriceAmountType : AmountType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class InvoicedQuantityType
{
    /// <remarks/>
    [XmlAttribute]
    public string unitCode { get; set; }

    /// <remarks/>
    [XmlText]
    public decimal Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class PercentType1
{
    /// <remarks/>
    [XmlText]
    public decimal Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class DateType
{
    /// <remarks/>
    [XmlText(DataType = "date")]
    public DateTime Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class IssueDateType : DateType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class DueDateType : DateType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class IdentifierType
{
    /// <remarks/>
    [XmlAttribute]
    public string schemeID { get; set; }

    /// <remarks/>
    [XmlText]
    public string Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class IDType : IdentifierType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CompanyIDType : IdentifierType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CustomizationIDType : IdentifierType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CodeType
{
    /// <remarks/>
    [XmlText]
    public string Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class InvoiceTypeCodeType : CodeType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class DocumentCurrencyCodeType : CodeType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxCurrencyCodeType : CodeType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class PaymentMeansCodeType : CodeType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class IdentificationCodeType : CodeType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class ItemClassificationCodeType : CodeType
{
    /// <remarks/>
    [XmlAttribute]
    public string listID { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TextType
{
    /// <remarks/>
    [XmlText]
    public string Value { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class NameType1 : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class NoteType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class DescriptionType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class BuyerReferenceType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class StreetNameType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class AdditionalStreetNameType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CityNameType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CountrySubentityType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class ElectronicMailType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class RegistrationNameType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class CompanyLegalFormType : TextType { }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = UblNamespaces.Cbc)]
public class TaxExemptionReasonType : TextType { }
