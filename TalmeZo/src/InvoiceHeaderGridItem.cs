/*
 * Holds one invoice header for display in a grid, with its captions taken from the Description
 * attributes and its lines nested as FormGridItem rows.
 */
using System.ComponentModel;
namespace TalmeZo;

public class InvoiceHeaderGridItem
{
    [Description("Nr. factură")] public string InvoiceNumber { get; set; } = null!;
    [Description("Tip doc.")] public string InvoiceTypeCode { get; set; } = null!;
    [Description("Ext?")] public bool IsExternal { get; set; }

    [Description("Date emitere")] public DateTime InvoiceIssuedDate { get; set; }
    [Description("Scadența")] public DateTime? InvoiceDueDate { get; set; }
    [Description("Total fără TVA")] public decimal TotalWithoutVatValue { get; set; }

    [Description("Total TVA")] public decimal TotalVatValue { get; set; }
    [Description("Total cu TVA")] public decimal TotalValue { get; set; }

    [Description("Nume client")] public string ClientName { get; set; } = null!;
    [Description("CUI client")] public string ClientCode { get; set; } = null!;
    [Description("ORC client")] public string? NrRegCom { get; set; } = null!;
    [Description("Adresa client")] public string? ClientAddress { get; set; }
    
    /// <summary>
    /// Both CUI fields are strings here, while FormGridItem.Cui is a long.
    /// </summary>
    [Description("CUI original")]
    public string? OriginalCui { get; set; }
    [Description("CUI numeric")]
    public string? Cui { get; set; }

    /// <summary>
    /// Starts as an empty list, so lines can be added without a null check.
    /// </summary>
    [Description("Linii factură")] public List<FormGridItem> InvoiceLines { get; set; } = new();
}
