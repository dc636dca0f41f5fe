/*
 * Holds one invoice position as flat properties with no logic, so every amount, rate and code is
 * stored exactly as assigned. NRFACTURA, POZITIA, ANUL and LUNA share names and the long type with
 * ExplicatiePozitie, and NRFACTURA, ANUL and LUNA also appear on Factura.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models
{
    public class PozitieFactura
    {
        public long NRFACTURA { get; set; }
        /// <summary>
        /// POZITIA defaults to 0, so a position whose number was never set cannot be told apart
        /// from one numbered 0.
        /// </summary>
        public long POZITIA { get; set; }
        /// <summary>
        /// COD is a plain string, and this class holds no reference to a Produs. PozitieContainer
        /// supplies the matching Produs alongside it.
        /// </summary>
        public string COD { get; set; }
        public long CNTCREDIT { get; set; }
        public string DENUMIRE { get; set; }
        public string UM { get; set; }
        public decimal PRETGEST { get; set; }
        public decimal PRETVINZ { get; set; }
        public long GESTIUNEA { get; set; }
        public decimal CANTITATE { get; set; }
        /// <summary>
        /// CANTITATE, VALOARE and VALTVA are stored separately. No property computes VALOARE from
        /// CANTITATE and PRETVINZ, or VALTVA from VALOARE and PROCTVA, so an edit to one does not
        /// update the others.
        /// </summary>
        public decimal VALOARE { get; set; }
        public long PROCTVA { get; set; }
        public decimal VALTVA { get; set; }
        public long CNTDEBIT { get; set; }
        public long CNTTVACOL { get; set; }
        public long CNTREAL { get; set; }
        public long CNTAC { get; set; }
        public decimal GVALOARE { get; set; }
        public decimal PROCAC { get; set; }
        public long ANUL { get; set; }
        public long LUNA { get; set; }
        public long ZIUA { get; set; }
        public string TIPZERO { get; set; }
        public long CLIENT { get; set; }
        public long NNOTA { get; set; }
        public decimal VPRETV { get; set; }
        public decimal VVALOARE { get; set; }
        public string GRATUIT { get; set; }
        public long CNTADAOS { get; set; }
        public long CNTNEEXIG { get; set; }
        public string NUME { get; set; }
        public decimal VALADAOS { get; set; }
        public decimal VALNEEXIG { get; set; }
        public decimal PRUGES { get; set; }
        public decimal PRUADA { get; set; }
        public decimal PRUTVA { get; set; }
        public long AVIZ { get; set; }
        public decimal DISCPRO { get; set; }
        public decimal DISCVAL { get; set; }
        public decimal DISCTVA { get; set; }
        public decimal DISCUNI { get; set; }
        public long PRTVAEXCEP { get; set; }
        public long ALZTRANS { get; set; }
        public string EXTIPTVA { get; set; }
        public string VALCOD { get; set; }
        public decimal VALCURS { get; set; }
        public decimal VALPRET { get; set; }
        /// <summary>
        /// ZZ_EXPIRA, LL_EXPIRA and AA_EXPIRA are separate longs that default to 0 when unset, and
        /// nothing checks that they form a valid combination.
        /// </summary>
        public long ZZ_EXPIRA { get; set; }
        public long LL_EXPIRA { get; set; }
        public long AA_EXPIRA { get; set; }
        public string LOT_PRODUS { get; set; }
        public decimal GR_REAL { get; set; }
        public long FACT_AVANS { get; set; }
        public long CNTTAXINV { get; set; }
        public string I10000 { get; set; }
        public string COMANDA { get; set; }
        public decimal CANT_COMAN { get; set; }
        public decimal VVALTVAPOZ { get; set; }
        public string EXPL_POZ { get; set; }
        public decimal ACCIZA_LEI { get; set; }
        public string OMIT_394 { get; set; }
        public long AAAVIZ { get; set; }
        public long LLAVIZ { get; set; }
        public string POZ_DESC { get; set; }
        public long CNT4428INC { get; set; }
        public string CODP_D394 { get; set; }
        public string COMCLIENT { get; set; }
    }
}
