/*
 * Holds the rows of six DBF tables as lists; the folder loader fills them and the invoice builder
 * joins five of them into invoices.
 */
using TalmeZo.DataAdapters.DbfAdapter.Models;

namespace TalmeZo.DataAdapters.DbfAdapter;

public class DbfData
{
    public List<Factura> FacturaList { get; set; }
    public List<PozitieFactura> PozitieFacturaList { get; set; }
    public List<Client> ClientList { get; set; }
    public List<Produs> ProdusList { get; set; }
    public List<Borderou> BorderouList { get; set; }
    public List<ExplicatiePozitie> ExplicatiePozitieList { get; set; }
}
