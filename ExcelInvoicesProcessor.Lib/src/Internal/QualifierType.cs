using System.Xml.Serialization;

namespace ExcelInvoicesProcessor.Lib.Internal;

using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
public enum QualifierType
{
    /// <remarks/>
    OIDAsURI,

    /// <remarks/>
    OIDAsURN,
}
