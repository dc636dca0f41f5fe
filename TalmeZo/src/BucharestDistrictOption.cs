/*
 * Holds the six fixed Bucharest sectors as a static array, each entry pairing a display label and
 * a text code with its sector number from 1 to 6. Label and Code hold the same text in every
 * entry, so a match on either finds the same sector.
 */
namespace TalmeZo;

internal class BucharestDistrictOption
{
    public string Label { get; init; }
    public string Code { get; init; }
    public int NumericCode { get; init; }

    // Need to parse these Bucharest sectors
    // "InvoiceLocationData": {
    //     "City": "BUCUREȘTI",
    //     "District": "SECTOR1",
    //     "Country": "RO",
    //   }

    public static readonly BucharestDistrictOption[] Options = [
        new BucharestDistrictOption { Label = "SECTOR1", Code = "SECTOR1", NumericCode = 1 },
        new BucharestDistrictOption { Label = "SECTOR2", Code = "SECTOR2", NumericCode = 2 },
        new BucharestDistrictOption { Label = "SECTOR3", Code = "SECTOR3", NumericCode = 3 },
        new BucharestDistrictOption { Label = "SECTOR4", Code = "SECTOR4", NumericCode = 4 },
        new BucharestDistrictOption { Label = "SECTOR5", Code = "SECTOR5", NumericCode = 5 },
        new BucharestDistrictOption { Label = "SECTOR6", Code = "SECTOR6", NumericCode = 6 },
    ];
}
