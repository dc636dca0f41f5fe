/*
 * Joins the loaded tables into one FacturaContainer for each invoice number that has lines. Lines
 * are grouped by invoice number, and each line is paired with its product and optional
 * explanation. Each invoice is paired with its client.
 */
using TalmeZo.DataAdapters.DbfAdapter.Models;

namespace TalmeZo.DataAdapters.DbfAdapter;

public class InvoicesBuilder
{
    public List<FacturaContainer> ConstructInvoiceList(DbfData db)
    {
        // ToDictionary throws on a repeated key. The indexer lookups below throw when a line's
        // invoice or product, or an invoice's client, is absent. Product codes are lower-cased on
        // both sides, so product lookup ignores case.
        var facturiDictionary = db.FacturaList.ToDictionary(x => x.NRFACTURA);
        var produsDictionary = db.ProdusList.ToDictionary(x => x.CODMATPROD.ToLowerInvariant());
        var clientDictionary = db.ClientList.ToDictionary(x => x.COD);
        // The key is the year, month, invoice number and position together.
        var explicatiePozitieDictionary = db.ExplicatiePozitieList.ToDictionary(x => (x.ANUL, x.LUNA, x.NRFACTURA, x.POZITIA));
        
        return db.PozitieFacturaList
            .GroupBy(x => x.NRFACTURA, (nrFactura, pozitieItems) =>
            {
                var factura = facturiDictionary[nrFactura];

                var pozitii = pozitieItems.Select(x => new PozitieContainer
                {
                    Pozitie = x,
                    Produs = !string.IsNullOrWhiteSpace(x.COD.ToLowerInvariant()) ? produsDictionary[x.COD.ToLowerInvariant()] : null,
                    ExplicatiePozitie = explicatiePozitieDictionary.GetValueOrDefault((x.ANUL, x.LUNA, x.NRFACTURA, x.POZITIA))
                }).ToList();

                var client = clientDictionary[factura.CLIENT];
                return new FacturaContainer
                {
                    Client = client,
                    Factura = factura,
                    Pozitii = pozitii
                };
            }).ToList();
    }
}
