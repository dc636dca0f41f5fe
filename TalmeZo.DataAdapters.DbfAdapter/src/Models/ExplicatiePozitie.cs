/*
 * Holds one position's explanatory text in eight separate string slots, RAND01 to RAND08, plus
 * EXP_EFAC. NRFACTURA and POZITIA appear under the same names and long type on PozitieFactura, and
 * ANUL and LUNA do too.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models
{
    public class ExplicatiePozitie
    {
        public long ANUL { get; set; }
        public long LUNA { get; set; }
        public long NRFACTURA { get; set; }
        public long POZITIA { get; set; }
        /// <summary>
        /// Each RAND property has no initializer, so a slot that is never assigned stays null
        /// rather than an empty string.
        /// </summary>
        public string RAND01 { get; set; }
        public string RAND02 { get; set; }
        public string RAND03 { get; set; }
        public string RAND04 { get; set; }
        public string RAND05 { get; set; }
        public string RAND06 { get; set; }
        public string RAND07 { get; set; }
        public string RAND08 { get; set; }
       
        
        /// <summary>
        /// Comanda plasata de client
        /// </summary>
        public string EXP_EFAC { get; set; }
    }
}
