/*
 * Groups one Factura with its Client and a nullable list of PozitieContainer, each of which
 * bundles a PozitieFactura with a Produs and an ExplicatiePozitie. Nothing here checks that their
 * keys match.
 */
using System.Collections.Generic;

namespace TalmeZo.DataAdapters.DbfAdapter.Models
{
    public class FacturaContainer
    {
        public Factura Factura { get; set; }
        public Client Client { get; set; }
        public List<PozitieContainer>? Pozitii { get; set; }
    }

    public class PozitieContainer
    {
        public PozitieFactura Pozitie { get; set; }
        public Produs Produs { get; set; }
        public ExplicatiePozitie ExplicatiePozitie { get; set; }
    }
}
