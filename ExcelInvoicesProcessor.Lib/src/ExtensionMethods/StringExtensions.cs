/*
 * String helpers that return null unchanged: one truncates text to a maximum length, the other
 * strips accents.
 */
namespace ExcelInvoicesProcessor.Lib.ExtensionMethods;
using System;
using System.Linq;
using System.Text;
using System.Globalization;

internal static class StringExtensions
{
    public static string? LimitLength(this string? value, int maxLength)
    {
        // A negative limit throws even when the value is null.
        ArgumentOutOfRangeException.ThrowIfNegative(maxLength);
        if (value == null)
        {
            return value;
        }

        // For example, "abcdef" with maxLength 3 gives "abc", and a limit of 0 gives "".
        return value.Length <= maxLength ? value : value[..maxLength];
    }

    public static string? RemoveDiacritics(this string? value)
    {
        if (value == null)
        {
            return value;
        }

        if (value.Length == 0)
        {
            return value;
        }
        
        // FormD splits a character such as "ă" into "a" plus a combining mark. The loop drops the
        // mark, and FormC then recomposes what remains.
        var normalized = value.Normalize(NormalizationForm.FormD);
        var sb = new StringBuilder(normalized.Length);

        foreach (var character in normalized)
        {
            var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(character);
            if (unicodeCategory != UnicodeCategory.NonSpacingMark)
            {
                sb.Append(character);
            }
        }

        return sb.ToString().Normalize(NormalizationForm.FormC);
    }
}
