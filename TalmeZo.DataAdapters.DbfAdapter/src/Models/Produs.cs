/*
 * Holds one product record as flat properties with no logic or validation. PozitieContainer places
 * one next to each invoice position. Prices and quantities are decimals, whole-number values are
 * longs, and codes are strings, all stored exactly as assigned.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models
{
    /// <summary>
    /// The uniqueness noted on CODMATPROD is not enforced by this class. Without an Equals
    /// override, instances compare by reference even when their codes match.
    /// </summary>
    public class Produs
    {
        /// <summary>
        /// Unic pe agent economic
        /// </summary>
        public string CODMATPROD { get; set; }
        public string DENUMIRE { get; set; }
        public string UM { get; set; }
        public long NRCONT { get; set; }
        /// <summary>
        /// PRETMAT and PRAMANUNT are independent decimals, and PRAMANUNT is not computed here. The
        /// documented relation holds only if whoever sets both keeps it: PRETMAT 100 with PROCTVA
        /// 19 would call for PRAMANUNT 119.
        /// </summary>
        public decimal PRETMAT { get; set; }

        /// <summary>
        /// Pret de vanzare = PRETMAT * (1 + PROCTVA/100) !!! Daca platitor de TVA !!!
        /// </summary>
        public decimal PRAMANUNT { get; set; }
        /// <summary>
        /// PROCTVA is a long, so the rate in the PRAMANUNT formula can only be a whole percentage.
        /// </summary>
        public long PROCTVA { get; set; }

        public long GRUPA { get; set; }

        /// <summary>
        /// 0.0000
        /// </summary>
        public decimal COMISION { get; set; }

        public string UMSUPLIM { get; set; }
        public decimal COEFUM { get; set; }
        public decimal PRETVALUTA { get; set; }
        public string VALUTA { get; set; }
        public string NUME { get; set; }
        public decimal STOCCRITIC { get; set; }
        public string GR_PRODUS { get; set; }
        public decimal SUPRAFATA { get; set; }
        public decimal CONSUM_NET { get; set; }
        public decimal STOCMAXIM { get; set; }
        public string COD_BARE { get; set; }
        public decimal LUNGIME_CM { get; set; }
        public decimal GREUTATE_G { get; set; }
        public string GESTVALUTA { get; set; }
        public decimal GESTPRET { get; set; }
        public string TIP { get; set; }
        public string CODBAZA { get; set; }
        public string CODDISCOUN { get; set; }
        public string ASCUNS { get; set; }
        public decimal ACC_UM_LEI { get; set; }
        public decimal ACC_UM_VAL { get; set; }
        /// <summary>
        /// PRETV2 and PRETV3 are separate decimals with no link in this class to VAL2, VAL3 or the
        /// TVAPV strings.
        /// </summary>
        public decimal PRETV2 { get; set; }
        public decimal PRETV3 { get; set; }
        public string VAL2 { get; set; }
        public string VAL3 { get; set; }
        public string TVAPV1 { get; set; }
        public string TVAPV2 { get; set; }
        public string TVAPV3 { get; set; }
        public long MAXETICHET { get; set; }
        public string DENENGLEZA { get; set; }
        public long PAGCATALOG { get; set; }
        public string INTRASTAT { get; set; }
        public long FURNIZOR { get; set; }
        public string UNITS { get; set; }
        public string UNITP { get; set; }
        public string CAPACIT { get; set; }
        public string TIPAMB { get; set; }
        public decimal GRAMB { get; set; }
        public decimal CIFCAPACIT { get; set; }
        /// <summary>
        /// EXP_EFAC also exists as a string on ExplicatiePozitie, and the two copies are not linked
        /// here.
        /// </summary>
        public string EXP_EFAC { get; set; }
    }
}
