/*
 * Describes one company of the registry's JSON answer as a flat object. Each JsonProperty name is
 * a dotted path, section then field, for the JsonPathConverter set on the class to resolve. Items
 * of AnafCompanyInformationQueryModel.Found are of this type, and CompanyInformation carries the
 * same facts once an address has been chosen.
 */
using ExcelInvoicesProcessor.Lib.Internal;
using Newtonsoft.Json;

namespace ExcelInvoicesProcessor.Lib.Models;

/// <summary>
/// One found company of the registry's answer, flattened from its nested sections. The F fields
/// are the fiscal domicile's address; the others without an F are the registered office's.
/// </summary>
[JsonConverter(typeof(JsonPathConverter))]
public class AnafCompanyInformationFoundModel
{
    [JsonProperty("date_generale.cui")] public long Cui { get; set; }
    [JsonProperty("date_generale.data")] public DateTime Data { get; set; }
    /// <summary>
    /// Name and full address start as empty strings rather than null, while the nullable text
    /// fields below have no initializer and start as null.
    /// </summary>
    [JsonProperty("date_generale.denumire")] public string Denumire { get; set; } = "";
    [JsonProperty("date_generale.adresa")] public string AdresaCompleta { get; set; } = "";
    [JsonProperty("date_generale.nrRegCom")] public string? NumarRegistrulCompertului { get; set; }
    [JsonProperty("date_generale.stare_inregistrare")] public string? StareInregistrare { get; set; }
    /// <summary>
    /// These four flags start as false and keep that value if never set.
    /// </summary>
    [JsonProperty("date_generale.statusRO_e_Factura")] public bool EsteInregistratEFactura { get; set; }
    [JsonProperty("inregistrare_scop_Tva.scpTVA")] public bool EstePlatitorTva { get; set; }
    [JsonProperty("inregistrare_RTVAI.statusTvaIncasare")] public bool EsteInregistratTvaLaIncasare { get; set; }
    [JsonProperty("stare_inactiv.statusInactivi")] public bool EsteInactiv { get; set; }
    [JsonProperty("adresa_sediu_social.sdenumire_Judet")] public string? Judet { get; set; }
    [JsonProperty("adresa_sediu_social.sdenumire_Localitate")] public string? Localitate { get; set; }
    [JsonProperty("adresa_sediu_social.scod_JudetAuto")] public string? CodAuto { get; set; }
    [JsonProperty("adresa_sediu_social.scod_Localitate")] public string? CodLocalitate { get; set; }
    [JsonProperty("adresa_sediu_social.scod_Judet")] public string? CodJudet { get; set; }
    /// <summary>
    /// Only the registered office group has a country field; the fiscal domicile group has none.
    /// </summary>
    [JsonProperty("adresa_sediu_social.stara")] public string? Tara { get; set; }
    [JsonProperty("adresa_domiciliu_fiscal.ddenumire_Judet")] public string? FJudet { get; set; }
    [JsonProperty("adresa_domiciliu_fiscal.ddenumire_Localitate")] public string? FLocalitate { get; set; }
    [JsonProperty("adresa_domiciliu_fiscal.dcod_JudetAuto")] public string? FCodAuto { get; set; }
    [JsonProperty("adresa_domiciliu_fiscal.dcod_Localitate")] public string? FCodLocalitate { get; set; }
    [JsonProperty("adresa_domiciliu_fiscal.dcod_Judet")] public string? FCodJudet { get; set; }
}
