/*
 * Validates two identifier formats, CUI and CNP, by their shape and by a weighted check digit.
 * Each method is independent, and malformed input yields false rather than an exception.
 */
namespace ExcelInvoicesProcessor.Lib.Infrastructure
{
    public class DataValidator : IDataValidator
    {
        /// <summary>
        /// Accepts up to 10 digits, optionally after an RO prefix in any case, with the whole
        /// string at most 12 characters. RO alone passes the shape test but fails TryParse on the
        /// empty remainder.
        /// </summary>
        public bool IsValidCuiUsingControlKey(string cui)
        {
            if (string.IsNullOrWhiteSpace(cui) || 
                (!cui.All(char.IsDigit) || cui.Length > 10) &&
                (!cui.StartsWith("RO", StringComparison.InvariantCultureIgnoreCase) || cui.Length > 12 || !cui.Substring(2).All(char.IsDigit)))
            {
                return false;
            }

            if (cui.StartsWith("RO", StringComparison.InvariantCultureIgnoreCase))
            {
                cui = cui.Substring(2);
            }

            // Control key digits, consumed from the right.
            var controlKey = 753217532;

            // Parse to int64.
            if (!long.TryParse(cui, out var cuiInt))
            {
                return false;
            }

            // Detach last digit.
            var controlDigit = cuiInt % 10;

            // Shift the rest of the cui 1 digit to the right (divide by 10 and truncate the remainder).
            var rest = (int)(cuiInt / 10);
            var sum = 0;

            // Pairs the digits of rest with the key's digits, both from the right. Example: "19"
            // gives control digit 9 and rest 1. The sum is 1 × 2 = 2 and (2 × 10) % 11 = 9, so the
            // code is valid.
            while (rest > 0)
            {
                sum += rest % 10 * (controlKey % 10);
                rest = rest / 10;
                controlKey = controlKey / 10;
            }

            var controlDigitCalculated = (sum * 10) % 11;

            if (controlDigitCalculated == 10)
            {
                controlDigitCalculated = 0;
            }

            return controlDigit == controlDigitCalculated;
        }

        /// <summary>
        /// Requires exactly 13 digits, with the first digit not 0. That digit picks the century: 1,
        /// 2, 7 and 8 give 1900s, 3 and 4 give 1800s, and 5 and 6 give 2000s. For 9 the date check
        /// is skipped. The date must exist, and an invalid month 00 fails too. For 7 and 8 a failed
        /// date is retried in the 2000s: year digits 00 with date 0229 fail as 1900 but parse as
        /// 2000.
        /// </summary>
        public bool IsValidCnpUsingControlKey(string cnp)
        {
            if (string.IsNullOrEmpty(cnp)) return false;
            else if (cnp.All(char.IsDigit) && cnp.Length == 13)
            {
                char s = cnp[0];
                int year,month,day;
                string monthStr, dayStr;

                if (!"123456789".Contains(s))
                {
                    return false;
                }
                else
                {
                    if ("1278".Contains(s))
                    {
                        year = 1900 + Convert.ToInt32(cnp.Substring(1, 2));
                    }
                    else if ("34".Contains(s))
                    {
                        year = 1800 + Convert.ToInt32(cnp.Substring(1, 2));
                    }
                    else if ("56".Contains(s))
                    {
                        year = 2000 + Convert.ToInt32(cnp.Substring(1, 2));
                    }
                    else
                        year = 0;

                    if (year != 0)
                    {
                        month = Convert.ToInt32(cnp.Substring(3, 2));
                        monthStr = month.ToString().PadLeft(2, '0');
                        day = Convert.ToInt32(cnp.Substring(5, 2));
                        dayStr = day.ToString().PadLeft(2, '0');

                        try
                        {
                            DateTime.ParseExact($"{year}-{monthStr}-{dayStr}", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            if (!"78".Contains(s))
                            {
                                return false;
                            }
                            else
                            {
                                year = 2000 + Convert.ToInt32(cnp.Substring(1, 2));

                                try
                                {
                                    DateTime.ParseExact($"{year}-{monthStr}-{dayStr}", "yyyy-MM-dd", 
                                        System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    int sum = 0;

                    // Each of the first 12 digits is multiplied by the digit at the same position
                    // of the weight string. The sum modulo 11, with 10 mapped to 1, must equal the
                    // last digit.
                    for (int i = 0; i < 12; i++)
                    {
                        sum += Convert.ToInt32(cnp[i].ToString(System.Globalization.CultureInfo.InvariantCulture)) * 
                               Convert.ToInt32("279146358279"[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    sum %= 11;

                    if (sum == 10)
                    {
                        sum = 1;
                    }

                    if (sum != Convert.ToInt32(cnp[12].ToString(System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        return false;
                    }

                    return true;
                }
            }
            return false;
        }

    }
}
