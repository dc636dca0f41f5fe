using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

public static class StringProcessor
{
    public static string RemoveDiacritics(string text)
    {
        // FormD splits accented letters into a base letter plus combining marks, which are dropped
        // below. Romanian ș and ț thus become s and t.
        var normalizedString = text.Normalize(NormalizationForm.FormD);
        var stringBuilder = new StringBuilder(normalizedString.Length);

        foreach (var c in normalizedString)
        {
            var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
            if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                stringBuilder.Append(c);
        }

        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
    }


    public static string SanitizeString(string value) 
    { 
        // Inside the class, " - " is a range from space to space, so only letters, digits, spaces
        // and dots are kept; '-' and every other character become '_'.
        var pattern= @"[^a-zA-Z0-9 - .]";

        // valid filename characters as per https://en.wikipedia.org/wiki/Filename
        var replacement = "_";
        // Spaces are replaced before the regex runs, because the pattern itself would keep them.
        return Regex.Replace(value.Replace(" ", "_"), pattern, replacement);
    }
}
