/*
 * Row of the X_PARTEN table. The loader fills properties by DBF field name, ignoring case, so
 * renaming or removing a property whose field exists makes loading throw. Null numeric fields
 * arrive as 0.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models;

public class Client
{
    /// <summary>
    /// The key that Factura.CLIENT is looked up by. It must be unique across the table, or building
    /// the client dictionary throws.
    /// </summary>
    public long COD { get; set; }
    /// <summary>
    /// Exported as the tax number column.
    /// </summary>
    public string NRREGCOM { get; set; }
    /// <summary>
    /// Joined to DENUM_CONT with a space to form the exported client name.
    /// </summary>
    public string DENUMIRE { get; set; }
    public string LOCALITATE { get; set; }
    public string ADRESA { get; set; }
    public string CVIRAMENT { get; set; }
    public string DENBANCA { get; set; }
    public string INDACT { get; set; }
    public string INFPART { get; set; }
    public string SEFPART { get; set; }
    public string JUDET { get; set; }
    public string TIPPART { get; set; }
    /// <summary>
    /// Placed before COD to form the VAT number, so "RO" with code 123 gives "RO123".
    /// </summary>
    public string LITCF { get; set; }  // Tara (RO, etc)
    public string INF1 { get; set; }
    public string INF2 { get; set; }
    public string INF3 { get; set; }
    public string REGIUNE { get; set; }
    public long TOT_CREDIT { get; set; }
    public long AG_VINZARE { get; set; }
    public long AACLIENT { get; set; }
    public long LLCLIENT { get; set; }
    public long ZZCLIENT { get; set; }
    public string ARHIVA { get; set; }
    public string AUTBAU { get; set; }
    public string DATBAU { get; set; }
    public long AA411ULT { get; set; }
    public long LL411ULT { get; set; }
    public long ZZ411ULT { get; set; }
    /// <summary>
    /// Exported unchanged as the country code column; LOCALITATE, ADRESA and JUDET fill the other
    /// address columns.
    /// </summary>
    public string TARA { get; set; }
    public long SOCBAZA { get; set; }
    public string LITACODF { get; set; }
    public long ZILE_SCAD { get; set; }
    public decimal PROC_DISC { get; set; }
    public string PROPR_COD { get; set; }
    public long RESPONSAB { get; set; }
    public string BNCFACTURA { get; set; }
    public string CNTFACTURA { get; set; }
    public string BLOCFACT { get; set; }
    public long SCAD_FURN { get; set; }
    public string TAXA_TRA { get; set; }
    public long ZEC_PRET_V { get; set; }
    public string SEGMENT { get; set; }
    public string TIP_SEG { get; set; }
    public string OBL_COMAND { get; set; }
    public long CNP { get; set; }
    public string IGN_A_EXT { get; set; }
    public string IGN_L_EXT { get; set; }
    public string IGN_A_FAF { get; set; }
    public string IGN_L_FAC { get; set; }
    public decimal OFERTA { get; set; }
    public string DENUM_CONT { get; set; }
    public string TIP_D394 { get; set; }
    public string OUTB_ADR { get; set; }
    public long OUTB_COD { get; set; }
    public string EXP_EFAC { get; set; }
}
