/*
 * Loads an embedded postcode catalog once into a static read-only list; each data row becomes one
 * instance holding the code as text and as an integer, plus CodJudet, Localitate and
 * DenumireArtera.
 */
using System.Collections.ObjectModel;
using ExcelInvoicesProcessor.Lib.ExtensionMethods;

namespace ExcelInvoicesProcessor.Lib.Catalogs;

public class RomanianPostCode
{
    public string CodPostal { get; set; }

    public int CodPostalNumeric { get; set; }

    public string CodJudet { get; set; }

    public string Localitate { get; set; }

    public string DenumireArtera { get; set; }

    /// <summary>
    /// This list is filled when the type is first used. If reading fails, the type initializer
    /// throws and the class cannot be used afterwards.
    /// </summary>
    public static readonly ReadOnlyCollection<RomanianPostCode> PostCodes = ReadCatalog();

    /// <summary>
    /// Reads the embedded RomanianPostCodes.csv: a header line, then CodPostal;CodJudet;Localitate;DenumireArtera.
    /// The catalog is partial; lines can be appended to the file.
    /// </summary>
    private static ReadOnlyCollection<RomanianPostCode> ReadCatalog()
    {
        using var stream = typeof(RomanianPostCode).Assembly.GetManifestResourceStream("ExcelInvoicesProcessor.Lib.Catalogs.RomanianPostCodes.csv")!;
        using var reader = new StreamReader(stream);
        // Trim removes a stray '\r' left by CRLF line endings. A line with fewer than four fields,
        // or whose first field is not numeric, throws.
        return reader.ReadToEnd().Split('\n').Skip(1).Where(l => l.Trim().Length > 0)
            .Select(l => l.Trim().Split(';'))
            .Select(f => new RomanianPostCode { CodPostal = f[0], CodPostalNumeric = int.Parse(f[0]), CodJudet = f[1], Localitate = f[2], DenumireArtera = f[3] })
            .ToList().AsReadOnly();
    }
}
