/*
 * Holds one invoice header as flat properties with no logic, validation or constructor, so every
 * value is exactly what the caller assigns and none is derived from another. Whole numbers are
 * long, amounts and rates are decimal, and codes and free text are string. String properties start
 * as null and numeric ones as 0. FacturaContainer pairs one Factura with a Client and its list of
 * positions. NRFACTURA, ANUL and LUNA also appear under the same names and long type on
 * PozitieFactura and ExplicatiePozitie, so they can be compared without conversion.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models
{
    /// <summary>
    /// No Equals or GetHashCode override exists, so two instances holding the same NRFACTURA still
    /// compare as different objects.
    /// </summary>
    public class Factura
    {
        /// <summary>
        /// Nothing here makes NRFACTURA unique, and nothing stops two instances from sharing it
        /// with different ANUL or LUNA values.
        /// </summary>
        public long NRFACTURA { get; set; }
        public long ANUL { get; set; }
        public long LUNA { get; set; }
        /// <summary>
        /// ANUL, LUNA and ZIUA are three independent longs rather than one date value, so no check
        /// rejects a combination such as LUNA 13 or ZIUA 0.
        /// </summary>
        public long ZIUA { get; set; }

        /// <summary>
        /// Codul emitentului
        /// </summary>
        public long EMITENT { get; set; }

        public long CLIENT { get; set; }

        //Contract informatii
        public long NRCONTRACT { get; set; }
        /// <summary>
        /// AACONTR, LLCONTR and ZZCONTR are also separate longs that default to 0. An instance with
        /// no contract data therefore reads as all zeros rather than as missing.
        /// </summary>
        public long AACONTR { get; set; }

        public long LLCONTR { get; set; }

        public long ZZCONTR { get; set; }

        public long NRAVIZ { get; set; }

        //Serie numar
        public string VAGONAUTO { get; set; }

        public string NRAUTO { get; set; }

        public string NUMEDELEGA { get; set; }

        public string CNUMEDELEG { get; set; }

        /// <summary>
        /// Free-text fields such as EXPLICATIE and OBSERVATII are neither trimmed nor limited in
        /// length here, so any padding in an assigned value is kept.
        /// </summary>
        public string EXPLICATIE { get; set; }

        public string ACHITARE { get; set; }

        public string OBSERVATII { get; set; }

        public string COBSERVATI { get; set; }

        /// <summary>
        /// De tip 10111000
        /// </summary>
        public string BNCFUR { get; set; }

        public string BNCCLI { get; set; }

        public string CNTFUR { get; set; }

        public string CNTCLI { get; set; }

        public string INDANULARE { get; set; }

        public string INDFACTZI { get; set; }

        /// <summary>
        /// Scadenta
        /// </summary>
        public string FACTLIS { get; set; }

        /// <summary>
        /// Total fara tva
        /// </summary>
        public decimal TOTFACT { get; set; }

        /// <summary>
        /// Valoare TVA
        /// </summary>
        public decimal TOTTVA { get; set; }
        public string FCTLIT { get; set; }


        public long FCTNR { get; set; }

        public string SSFIRSIT { get; set; }
        public string TIPFACT { get; set; }


        /// <summary>
        /// PROCTVA is a long, so only whole-number rates fit. The same name and type appear on
        /// PozitieFactura and Produs, and nothing here keeps the three in step.
        /// </summary>
        public long PROCTVA { get; set; }
        public string TIPTVA { get; set; }

        /// <summary>
        /// Codul filialei - poate fi null
        /// </summary>
        public string FILIALA { get; set; }
        public string CODVALUTA { get; set; }
        /// <summary>
        /// CURSVALUTA and TOTVALUTA are independent decimals, and no property computes TOTVALUTA
        /// from TOTFACT and CURSVALUTA. A caller that changes one value must update the others
        /// itself.
        /// </summary>
        public decimal CURSVALUTA { get; set; }
        public decimal TOTVALUTA { get; set; }
        public string NUME { get; set; }
        /// <summary>
        /// DISCVAL and DISCTVA also exist on each PozitieFactura. This header copy is not summed
        /// from the positions, so the two can differ.
        /// </summary>
        public decimal DISCVAL { get; set; }
        public decimal DISCTVA { get; set; }
        //Valoare transportator
        public decimal VALTRANSP { get; set; }

        /// <summary>
        /// Denumire client
        /// </summary>
        public string DENCLIENT { get; set; }
        //Specificatii facuta
        public string FACTSPEC { get; set; }
        public string MODPLATA { get; set; }
        public long ALZTRANS { get; set; }
        public long DELEGAT { get; set; }
        public string TIPAVIZ { get; set; }
        public string CHILIT { get; set; }
        public long CHINR { get; set; }
        public string CHISFLIT { get; set; }
        public long CNP { get; set; }
        public long CNTTAXINV { get; set; }
        public string FACT_RETUR { get; set; }
        public long ZZ_PROD { get; set; }
        public long LL_PROD { get; set; }
        public long AA_PROD { get; set; }
        public long OPERATOR { get; set; }
        public string I10000 { get; set; }
        public decimal PROC_DISC { get; set; }
        public string COMANDA { get; set; }
        public decimal TOTTVAVALU { get; set; }
        public string SWIFT { get; set; }
        public string CNTVALUTA { get; set; }
        public string CNTCODVAL { get; set; }
        public long RAR_394 { get; set; }
        public long EXP_CNP { get; set; }
        public string EXP_SERIA { get; set; }
        public string EXP_NUMAR { get; set; }
        public string EXP_ELIB { get; set; }
        public string BNC2 { get; set; }
        public string CNT2 { get; set; }
        public long AAAVIZ { get; set; }
        public long LLAVIZ { get; set; }

        /// <summary>
        /// De tip 10111000
        /// </summary>
        public string PREL_FACT { get; set; }

        //Zbor este gol
        public string ZBOR { get; set; }

        /// <summary>
        /// Destinatia
        /// </summary>
        public string DESTINATIE { get; set; }

        /// <summary>
        /// Serie si numar BN, RO20ABCD0000000000000001
        /// </summary>
        public string PASAPORT { get; set; }
        public decimal CHISUMA { get; set; }
        public string CHIMONEDA { get; set; }
        public string INVOICE { get; set; }
        public long AAINVOICE { get; set; }
        public long LLINVOICE { get; set; }
        public long ZZINVOICE { get; set; }
        public string CMR { get; set; }
        public decimal CURS_PLS { get; set; }
        public long DIN_PROF { get; set; }
        public long DIN_AA { get; set; }
        public long DIN_LL { get; set; }
        public long EMIS_FACT { get; set; }
        public long EMIS_AA { get; set; }
        public long EMIS_LL { get; set; }
        public string EM_DE_ALTI { get; set; }
        public string TVA_INCAS { get; set; }
        /// <summary>
        /// AA_EXIG, LL_EXIG and ZZ_EXIG default to 0 like the other split numeric groups. CALC_EXIG
        /// is a separate string that nothing here derives from them.
        /// </summary>
        public long AA_EXIG { get; set; }
        public long LL_EXIG { get; set; }
        public long ZZ_EXIG { get; set; }
        public string CALC_EXIG { get; set; }
        public string FACTSTORNO { get; set; }
        public string TIP_D394 { get; set; }
        /// <summary>
        /// OBSC1 to OBSC6 are six independent string properties rather than a collection, so code
        /// that walks them must name each one.
        /// </summary>
        public string OBSC1 { get; set; }
        public string OBSC2 { get; set; }
        public string OBSC3 { get; set; }
        public string OBSC4 { get; set; }
        public string OBSC5 {  get; set; }
        public string OBSC6 { get; set; }
        /// <summary>
        /// de tip 10111000
        /// </summary>
        public string BNCVALUTA { get; set; }
    }
}
