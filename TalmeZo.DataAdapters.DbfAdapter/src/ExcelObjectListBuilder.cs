/*
 * Flattens joined invoices into spreadsheet rows, one ExcelObject per invoice line. Each line
 * takes foreign or local currency values according to the invoice's currency code. Price and
 * quantity are then adjusted so the price is not negative, and the quantity is derived from the
 * line value where possible. Remarks and explanations are joined into text columns, despatch notes
 * are formatted, and the due date falls back to the invoice date.
 */
using TalmeZo.DataAdapters.DbfAdapter.Models;

namespace TalmeZo.DataAdapters.DbfAdapter;

public class ExcelObjectListBuilder
{
    public List<ExcelObject> ConstructExcelObjectList(List<FacturaContainer> invoices)
    {
        var result = new List<ExcelObject>();


        foreach (var invoice in invoices)
        {

            for (int i = 0; i < invoice.Pozitii.Count; i++)
            {
                var pozitieContainer = invoice.Pozitii[i];
                var pozitie = pozitieContainer.Pozitie;

                // Invoices of type "P" produce no rows. The test sits inside the line loop, so
                // every line of such an invoice is skipped.
                if (invoice.Factura.TIPFACT == "P")
                {
                    continue;
                }

                var invoiceExplicationsArray = new string[]
                {
                    invoice.Factura.EXPLICATIE,
                    invoice.Factura.ACHITARE,
                    invoice.Factura.OBSERVATII,
                    invoice.Factura.COBSERVATI,
                    invoice.Factura.OBSC1,
                    invoice.Factura.OBSC2,
                    invoice.Factura.OBSC3,
                    invoice.Factura.OBSC4,
                    invoice.Factura.OBSC5,
                    invoice.Factura.OBSC6
                };

                // A line with no explanation record gets an empty array, which later joins to an
                // empty string.
                var productLineDetails = pozitieContainer.ExplicatiePozitie != null ? new string[]
                {
                    pozitieContainer.ExplicatiePozitie.RAND01,
                    pozitieContainer.ExplicatiePozitie.RAND02,
                    pozitieContainer.ExplicatiePozitie.RAND03,
                    pozitieContainer.ExplicatiePozitie.RAND04,
                    pozitieContainer.ExplicatiePozitie.RAND05,
                    pozitieContainer.ExplicatiePozitie.RAND06,
                    pozitieContainer.ExplicatiePozitie.RAND07,
                    pozitieContainer.ExplicatiePozitie.RAND08,
                } : Array.Empty<string>();

                // A non-empty letter prefix is placed before FCTNR, so "AB" and 123 give "AB123";
                // otherwise NRFACTURA alone is used.
                var invoiceNo = invoice.Factura.FCTLIT.Length > 0 && invoice.Factura.FCTNR.ToString().Length>0 ? $"{invoice.Factura.FCTLIT}{invoice.Factura.FCTNR}" : $"{invoice.Factura.NRFACTURA}";

                string currencyCode;
                decimal currencyRate;
                decimal pricePerUnit;
                decimal totalValue, totalVatValue, totalIncludingVat, vatValueLocalCurrency;
                decimal productQuantity;
                long vatPercent;

                // Any non-empty code other than RON selects the foreign-currency fields; an empty
                // code counts as RON with rate 1. In both branches the local-currency VAT column
                // comes from VALTVA.
                if (invoice.Factura.CODVALUTA.Length != 0 && invoice.Factura.CODVALUTA != "RON")
                {
                    //operam cu moneda straina
                    currencyCode = invoice.Factura.CODVALUTA;
                    currencyRate = invoice.Factura.CURSVALUTA;
                    pricePerUnit = pozitie.VPRETV; //Se foloseste pretul in moneda straina
                    totalValue = pozitie.VVALOARE; //Se foloseste valoarea in moneda straina
                    totalVatValue = pozitie.VVALTVAPOZ; //Se foloseste valoarea TVA in moneda straina, valoarea in LEI se poate obtine facand o impartire la <CursValuta> (pentru totaluri) si la <CursValutaPozitie> (pentru produsele individuale)
                    vatValueLocalCurrency = pozitie.VALTVA;
                    totalIncludingVat = pozitie.VVALOARE + pozitie.VVALTVAPOZ; //Se pune valoarea totala de pe produs (in moneda straina) + valoarea taxei
                }
                else
                {
                    currencyCode = "RON";
                    currencyRate = 1;
                    pricePerUnit = pozitie.PRETVINZ; //Se foloseste pretul in moneda locala
                    totalValue = pozitie.VALOARE; //Se foloseste valoarea in moneda locala
                    totalVatValue = pozitie.VALTVA; //Se foloseste valoarea TVA in moneda locala
                    vatValueLocalCurrency = totalVatValue;
                    totalIncludingVat = pozitie.VALOARE + pozitie.VALTVA; //Se pune pretul in moneda locala + valoarea taxei
                }

                productQuantity = pozitie.CANTITATE;
                // A line with zero price, quantity 0 or 1 and a non-zero value takes the value as
                // its price, with quantity 1. For example, price 0, quantity 0 and value 250
                // become price 250 and quantity 1.
                if (pricePerUnit == 0m && (productQuantity == 0 || productQuantity == 1) && totalValue != 0m)
                {
                    //Produs cu pret zero, dar cu valoare -> pune valoare ca pret si cantitate=1
                    pricePerUnit = totalValue;
                    productQuantity = 1;
                }

                // A negative price moves its sign to the quantity: price -10 with quantity 3
                // becomes price 10 with quantity -3, so their product is unchanged.
                if (pricePerUnit < 0)
                {
                    pricePerUnit *= -1;
                    productQuantity *= -1;
                }
                // A missing quantity is derived as value over price, rounded to three decimals:
                // value 100 at price 3 gives 33.333.
                if(pricePerUnit != 0 && productQuantity==0 && totalValue != 0)
                {
                    productQuantity = Math.Round(totalValue / pricePerUnit, 3, MidpointRounding.AwayFromZero);
                }

                // The exception rate is used only when the standard rate is zero and the exception
                // rate is not.
                vatPercent = pozitie.PROCTVA;
                if(pozitie.PROCTVA == 0 && pozitie.PRTVAEXCEP != 0)
                {
                    vatPercent = pozitie.PRTVAEXCEP;
                }

                // InvoiceDate has no guard, so day, month and year fields that do not form a valid
                // date throw and stop the whole list.
                var entry = new ExcelObject
                {
                    ClientName = invoice.Client.DENUMIRE + " " + invoice.Client.DENUM_CONT,
                    ClientCode = invoice.Factura.CLIENT.ToString(),
                    TaxNumber = invoice.Client.NRREGCOM,
                    VatNumber = $"{invoice.Client.LITCF}{invoice.Client.COD}",
                    InvoiceNo = invoiceNo,
                    InvoiceDate = new DateTime((int)invoice.Factura.ANUL, (int)invoice.Factura.LUNA, (int)invoice.Factura.ZIUA),
                    ProductName = pozitie.DENUMIRE,
                    ProductCode = pozitie.COD,
                    Quantity = productQuantity,
                    Measure = pozitie.UM,
                    Price = pricePerUnit,
                    CurrencyCode = currencyCode,
                    CurrencyRate = currencyRate,
                    VatPercent = vatPercent,
                    VatBase = totalValue,
                    VatValue = totalVatValue,
                    TotalIncludingVat = totalIncludingVat,
                    InvoiceCurrency = currencyCode,
                    VatValueLocalCurrency = vatValueLocalCurrency,
                    InvoiceDetails = string.Join("\r\n", invoiceExplicationsArray.Where(x => !string.IsNullOrWhiteSpace(x))),
                    ClientAddressCity = invoice.Client.LOCALITATE,
                    ClientAddressStreet = invoice.Client.ADRESA,
                    ClientAddressCountyCode = invoice.Client.JUDET,
                    ClientAddressCountryCode = invoice.Client.TARA,
                    LineDetails = string.Join(" ", productLineDetails.Where(x => !string.IsNullOrWhiteSpace(x))),
                };

                // The line's despatch note is appended to LineDetails. Number 45 with AAAVIZ 0
                // adds "Aviz expediție 45", and a positive AAAVIZ also adds "/LLAVIZ.AAAVIZ".
                if(pozitie.AVIZ>0)
                {
                    var aviz = $"Aviz expediție {pozitie.AVIZ}";
                    if(pozitie.AAAVIZ>0)
                    {
                        aviz = $"{aviz}/{pozitie.LLAVIZ}.{pozitie.AAAVIZ}";
                    }

                    // LineDetails already holds a string from string.Join, so the note is added
                    // after a space and the result trimmed, which removes the space when there
                    // were no explanations.
                    entry.LineDetails = entry.LineDetails != null ? (entry.LineDetails + " " + aviz).Trim() : aviz;
                }

                // The invoice-level despatch note uses the same number/month.year shape, with no
                // text prefix.
                if (invoice.Factura.NRAVIZ > 0)
                {
                    var despatchAdviceReference = $"{invoice.Factura.NRAVIZ}";
                    if (invoice.Factura.AAAVIZ > 0)
                    {
                        despatchAdviceReference = $"{despatchAdviceReference}/{invoice.Factura.LLAVIZ}.{invoice.Factura.AAAVIZ}";
                    }

                    entry.DespatchDocumentReference = despatchAdviceReference;
                }

                // Due date fields that do not form a date, such as all zeros, make the constructor
                // throw, and the invoice date is used instead.
                try
                {
                    entry.InvoiceDueDate = new DateTime((int)invoice.Factura.AACONTR, (int)invoice.Factura.LLCONTR, (int)invoice.Factura.ZZCONTR);
                }
                catch
                {
                    entry.InvoiceDueDate = entry.InvoiceDate;
                }
                result.Add(entry);
            }
        }

        return result;
    }
}
