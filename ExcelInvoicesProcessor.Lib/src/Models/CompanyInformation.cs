namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// A found company with its address parts already chosen between the registered office and the
/// fiscal domicile.
/// </summary>
public class CompanyInformation
{
    public long Cui { get; set; }
    public DateTime Data { get; set; }
    public string Denumire { get; set; } = "";
    public string AdresaCompleta { get; set; } = "";
    public string NumarRegistrulCompertului { get; set; } = "";
    public string? StareInregistrare { get; set; }
    public bool EsteInregistratEFactura { get; set; }
    public bool EstePlatitorTva { get; set; }
    public bool EsteInregistratTvaLaIncasare { get; set; }
    public bool EsteInactiv { get; set; }
    public string Judet { get; set; } = "";
    public string Localitate { get; set; } = "";
    public string CodAuto { get; set; } = "";
    public string CodLocalitate { get; set; } = "";
    public string CodJudet { get; set; } = "";
}
