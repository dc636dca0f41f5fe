/*
 * Holds a fixed table of Romania's counties plus Bucharest, pairing each display label with its
 * car plate code and a numeric code. Callers read the static Options array. Its entries are built
 * once with object initializers, and because every property is required and init-only, each entry
 * must set all three values and cannot change them afterwards.
 */
namespace TalmeZo;

/// <summary>County or Bucharest with its car plate code and numeric code.</summary>
internal class RomanianCountyOption
{
/// <summary>
/// The display name keeps its Romanian diacritics, for example "Argeș", so comparing it with plain
/// ASCII text will not match.
/// </summary>
public required string Label { get; init; }
/// <summary>
/// Every county has two letters, but București has only one, "B", so code that assumes a fixed
/// length must allow for both.
/// </summary>
public required string CarPlateCode { get; init; }
/// <summary>
/// Values run from 1 to 40 and then jump to 51 and 52, so a code cannot serve as an array index.
/// For example, 51 belongs to Călărași at position 40, not at position 50.
/// </summary>
public required int NumericCode { get; init; }

/// <summary>
/// The forty-two entries are ordered by ascending NumericCode. Each CarPlateCode and each
/// NumericCode appears only once, so either can serve as a unique lookup key.
/// </summary>
public static readonly RomanianCountyOption[] Options =
[
new() { Label = "Alba", CarPlateCode = "AB", NumericCode = 1 },
new() { Label = "Arad", CarPlateCode = "AR", NumericCode = 2 },
new() { Label = "Argeș", CarPlateCode = "AG", NumericCode = 3 },
new() { Label = "Bacău", CarPlateCode = "BC", NumericCode = 4 },
new() { Label = "Bihor", CarPlateCode = "BH", NumericCode = 5 },
new() { Label = "Bistrița-Năsăud", CarPlateCode = "BN", NumericCode = 6 },
new() { Label = "Botoșani", CarPlateCode = "BT", NumericCode = 7 },
new() { Label = "Brașov", CarPlateCode = "BV", NumericCode = 8 },
new() { Label = "Brăila", CarPlateCode = "BR", NumericCode = 9 },
new() { Label = "Buzău", CarPlateCode = "BZ", NumericCode = 10 },
new() { Label = "Caraș-Severin", CarPlateCode = "CS", NumericCode = 11 },
new() { Label = "Cluj", CarPlateCode = "CJ", NumericCode = 12 },
new() { Label = "Constanța", CarPlateCode = "CT", NumericCode = 13 },
new() { Label = "Covasna", CarPlateCode = "CV", NumericCode = 14 },
new() { Label = "Dâmbovița", CarPlateCode = "DB", NumericCode = 15 },
new() { Label = "Dolj", CarPlateCode = "DJ", NumericCode = 16 },
new() { Label = "Galați", CarPlateCode = "GL", NumericCode = 17 },
new() { Label = "Gorj", CarPlateCode = "GJ", NumericCode = 18 },
new() { Label = "Harghita", CarPlateCode = "HR", NumericCode = 19 },
new() { Label = "Hunedoara", CarPlateCode = "HD", NumericCode = 20 },
new() { Label = "Ialomița", CarPlateCode = "IL", NumericCode = 21 },
new() { Label = "Iași", CarPlateCode = "IS", NumericCode = 22 },
new() { Label = "Ilfov", CarPlateCode = "IF", NumericCode = 23 },
new() { Label = "Maramureș", CarPlateCode = "MM", NumericCode = 24 },
new() { Label = "Mehedinți", CarPlateCode = "MH", NumericCode = 25 },
new() { Label = "Mureș", CarPlateCode = "MS", NumericCode = 26 },
new() { Label = "Neamț", CarPlateCode = "NT", NumericCode = 27 },
new() { Label = "Olt", CarPlateCode = "OT", NumericCode = 28 },
new() { Label = "Prahova", CarPlateCode = "PH", NumericCode = 29 },
new() { Label = "Satu Mare", CarPlateCode = "SM", NumericCode = 30 },
new() { Label = "Sălaj", CarPlateCode = "SJ", NumericCode = 31 },
new() { Label = "Sibiu", CarPlateCode = "SB", NumericCode = 32 },
new() { Label = "Suceava", CarPlateCode = "SV", NumericCode = 33 },
new() { Label = "Teleorman", CarPlateCode = "TR", NumericCode = 34 },
new() { Label = "Timiș", CarPlateCode = "TM", NumericCode = 35 },
new() { Label = "Tulcea", CarPlateCode = "TL", NumericCode = 36 },
new() { Label = "Vaslui", CarPlateCode = "VS", NumericCode = 37 },
new() { Label = "Vâlcea", CarPlateCode = "VL", NumericCode = 38 },
new() { Label = "Vrancea", CarPlateCode = "VN", NumericCode = 39 },
new() { Label = "București", CarPlateCode = "B", NumericCode = 40 },
new() { Label = "Călărași", CarPlateCode = "CL", NumericCode = 51 },
new() { Label = "Giurgiu", CarPlateCode = "GR", NumericCode = 52 },
];
}
