/*
 * Turns rows extracted from an Excel invoice sheet into checked invoice models. Rows are grouped
 * by client identifier and invoice number, and each group becomes one invoice. The header and
 * client data come from the group's first row, the lines come from every row, and the footer is
 * summed from the processed lines, so lines must be built before the footer. A
 * ProcessExtractedExcelDataException raised while building one invoice puts that invoice in the
 * failed list and processing goes on, while exceptions not of that type are wrapped and stop the
 * whole file.
 */
using TalmeZo;
using ExcelInvoicesProcessor.Lib.Catalogs;
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using System.Text.RegularExpressions;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;
/// <summary>
/// The injected validator is used only for the control-key checks on the client identifier.
/// </summary>
public class ExcelDataProcessor(IDataValidator dataValidator) : IExcelDataProcessor
{
    private readonly IDataValidator _dataValidator = dataValidator;

    // Dictionaries built once from the catalog, keyed by the full postal code and by the code without leading zeros.
    private static Dictionary<string, RomanianPostCode> SixDigitPostcodes = [];
    /// <summary>
    /// A catalog code such as 012345 is stored here under 12345. Because entries are written with
    /// the indexer, a later catalog entry that trims to the same key replaces the earlier one.
    /// </summary>
    private static Dictionary<string, RomanianPostCode> FiveDigitPostcodes = [];
    /// <summary>
    /// Not anchored, so it finds digit runs anywhere in the address. In a run of seven or more
    /// digits it takes the first six, and then any remainder of that run that still has five
    /// digits.
    /// </summary>
    private static readonly Regex PostcodeInTextRegex = new("[0-9]{5,6}");
    /// <summary>
    /// Anchored, so the whole trimmed county value must be five or six digits.
    /// </summary>
    private static readonly Regex WholePostcodeRegex = new("^[0-9]{5,6}$");

    static ExcelDataProcessor()
    {
        foreach (var pc in RomanianPostCode.PostCodes) 
        {
            // Indexer assignment, not Add, so duplicate codes overwrite each other instead of
            // throwing.
            SixDigitPostcodes[pc.CodPostal] = pc;
            FiveDigitPostcodes[pc.CodPostal.TrimStart('0')] = pc;
        }
    }

    private static RomanianPostCode? LookupPostcode(string candidate)
    {
        // Tries the exact key first, then the zero-trimmed form. For example, 12345 misses the
        // six-digit table, then matches catalog code 012345 through the five-digit table. Returns
        // null when both lookups miss.
        return SixDigitPostcodes.GetValueOrDefault(candidate)
               ?? FiveDigitPostcodes.GetValueOrDefault(candidate.TrimStart('0'));
    }

    /// <summary>
    /// The county column wins when it holds a known postcode. Otherwise every digit run in the
    /// street is looked up, and runs of equal length are ordered ordinally, so the result does not
    /// depend on where a run sits in the text. Callers pass a non-blank street.
    /// </summary>
    private static RomanianPostCode? FindPostcode(string? countyCode, string? street)
    {
        // When the county column holds a postcode, try it first.
        if (countyCode is not null && WholePostcodeRegex.IsMatch(countyCode))
        {
            // Digits in the county column that are not a catalog postcode fall through to the
            // address scan instead of failing.
            var match = LookupPostcode(countyCode);
            if (match is not null)
                return match;
        }

        // Otherwise scan the address: try the shorter 5-digit runs first, then longer ones.
        return PostcodeInTextRegex.Matches(street).Cast<Match>()
            .Select(x => x.Value)
            .OrderBy(x => x.Length)
            .ThenBy(x => x, StringComparer.Ordinal)
            .Select(LookupPostcode)
            .FirstOrDefault(x => x is not null);
    }


    /// <summary>
    /// priceDecimalPlaces is the normal precision for RON unit prices. maxPriceDecimalPlaces
    /// replaces it for prices that round to 0.01 or less. roundedPriceDecimalPlaces is applied to
    /// foreign-currency unit prices after the totals are computed.
    /// </summary>
    public ProcessedExcelExtractedDataOutcome ProcessExcelData(ExcelExtractedDataOutcome data, int priceDecimalPlaces, int maxPriceDecimalPlaces, int roundedPriceDecimalPlaces)
    {

        // nothing
        if (data.ExcelExtractedData.Count == 0)
        {
            // Returns an empty outcome without copying the file name.
            return new ProcessedExcelExtractedDataOutcome();
        }


        ProcessedExcelExtractedDataOutcome result = new()
        {
            FileName = data.OriginalFileName,
            SanitizedFileName = new string(data.OriginalFileName.Select(x => (char.IsLetterOrDigit(x) || x == '.') ? x : '_').ToArray()),
        };

        // The anonymous-type key compares Cui and InvoiceNumber by value. The same invoice number
        // under two identifiers therefore yields two invoices. Rows keep their sheet order inside
        // each group.
        var groupedInvoices = data.ExcelExtractedData
            .GroupBy(c => new { c.Cui,c.InvoiceNumber} )
            .Select(s => new GroupedExcelExtractedDataModel { 
                ClientCui = s.Key.Cui, 
                InvoiceNumber = s.Key.InvoiceNumber,
                ExtractedData = [.. s] 
            })
            .ToList();

        foreach (var invoice in groupedInvoices)
        {
            try
            {
                ProcessedExcelExtractedData tempClientDataResult = new();

                if (invoice.ExtractedData.Count == 0)
                {
                    throw new ProcessExtractedExcelDataException($"The input lines for {invoice.ClientCui}/{invoice.InvoiceNumber} could not be identified");
                }

                // Header and client fields are read only from this row, so differing values on
                // later rows of the same invoice are ignored.
                var invoicePropertiesData = invoice.ExtractedData.First();

                try
                {                        
                    tempClientDataResult.InvoiceData.HeaderData = ProcessExcelInvoiceHeaderData(invoicePropertiesData);
                    tempClientDataResult.InvoiceClientData = ProcessExcelClientData(invoicePropertiesData, data.OriginalFileName);
                    // The lines must be computed before the next step, because the footer is
                    // summed from them.
                    tempClientDataResult.InvoiceLines = ProcessExcelInvoiceLinesData(invoice.ExtractedData, priceDecimalPlaces, maxPriceDecimalPlaces, roundedPriceDecimalPlaces);
                    tempClientDataResult.InvoiceData.FooterData = ProcessExcelInvoiceFooterData(tempClientDataResult.InvoiceLines);

                    // An invoice is added only after all four steps succeed.
                    result.ProcessedExcelExtractedData.Add(tempClientDataResult);
                }         
                catch (ProcessExtractedExcelDataException ex)
                {                        
                    // The failed entry keeps whatever parts were filled before the exception,
                    // together with the exception itself.
                    tempClientDataResult.Exception = ex;
                    result.FailedExcelExtractedData.Add(tempClientDataResult);
                }
            }
            catch (ProcessExtractedExcelDataException)
            {
                // Rethrows a ProcessExtractedExcelDataException raised outside the inner try
                // without wrapping it again.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception, such as the ArgumentException from the identifier parse,
                // aborts the whole file, and the invoices already collected are not returned.
                throw new ProcessExtractedExcelDataException("Error processing the extracted Excel data.", ex);
            }
        }

        return result;
    }
    /// <summary>
    /// Sums the RON net values and the local-currency VAT. Lines of 100.00 + 19.00 and 50.00 + 4.50
    /// give 150.00, 23.50 and 173.50.
    /// </summary>
    private InvoiceFooterData ProcessExcelInvoiceFooterData(List<InvoiceLineData> lines)
    {
        if (lines.Count == 0)
        {
            throw new UblDataMapperException("Invoice has no lines to process for computing the footer values");
        }

        return new() 
        {
            TotalWithoutVatValue = lines.Sum(s => s.RonTotalWithoutVatValue),
            TotalVatValue = lines.Sum(s => s.VatValueLocalCurrency),
            TotalValue = lines.Sum(s => s.RonTotalWithoutVatValue + s.VatValueLocalCurrency)
        };
    }

    // Trims and returns null when the result is empty.
    private static string? TrimAndNullify(string? input)
    {
        var s = input?.Trim();
        return string.IsNullOrWhiteSpace(s) ? null : s;
    }

    private InvoiceHeaderData ProcessExcelInvoiceHeaderData(ExcelExtractedData data)
    {
        InvoiceHeaderData result = new();

        if (string.IsNullOrWhiteSpace(data.InvoiceNumber))
        {
            throw new ProcessExtractedExcelDataException($"The invoice number for client with fiscal identifier {data.Cui} could not be found.");
        }

        // The invoice number is required and trimmed. The optional text fields below become null
        // when blank.
        result.InvoiceNumber = data.InvoiceNumber.Trim();
        result.InvoiceIssuedDate = data.InvoiceIssuedDate;
        result.InvoiceDueDate = data.InvoiceDueDate;

        result.InvoiceDetails = TrimAndNullify(data.InvoiceDetails);
        result.InvoiceTypeCode = TrimAndNullify(data.InvoiceTypeCode);
        result.BuyerReference = TrimAndNullify(data.InvoiceBuyerReference);
        result.BuyerOrderReference = TrimAndNullify(data.BuyerOrderReference);

        if (!string.IsNullOrWhiteSpace(result.InvoiceTypeCode))
        {
            // Only these four codes pass. A blank type code stays null and is not checked.
            switch (result.InvoiceTypeCode)
            {
                case "380":
                case "751":                                    
                case "384":
                case "381":
                break;

                default:
                    throw new ProcessExtractedExcelDataException($"The document type code {result.InvoiceTypeCode} for invoice {result.InvoiceNumber} is not allowed.");

            }
        }

        // Only trimmed, so a whitespace-only value becomes an empty string rather than null.
        result.DespatchDocumentReference = data.DespatchDocumentReference?.Trim();

        return result;
    }

    private InvoiceClientData ProcessExcelClientData(ExcelExtractedData data, string fileName) 
    {
        InvoiceClientData result = new();

        // The identifier is accepted if it passes either control-key check, is one of the two
        // all-zero placeholders, or is "ext_" followed by at least one character. "ext_" alone
        // fails, and "ext_A1" passes.
        if (!_dataValidator.IsValidCuiUsingControlKey(data.Cui)
            && !_dataValidator.IsValidCnpUsingControlKey(data.Cui)
            && data.Cui != "0000000000000"
            && data.Cui != "0"
            && (!data.Cui.StartsWith("ext_") || data.Cui.Length <= "ext_".Length))
        {
            throw new ProcessExtractedExcelDataException($"The CUI {data.Cui} is invalid.");
        }

        //Cui "ext_..." is allowed only for external entities
        if(data.Cui.StartsWith("ext_")) 
        { 
            // Every external identifier gets the same numeric value, and the text form is kept in
            // OriginalCui.
            result.Cui = 9;
        }
        else
        {
            // Non-digits are dropped, so "RO 123456" parses as 123456.
            var cuiOnlyDigits = new string(data.Cui.Where(char.IsDigit).ToArray());
            if (!long.TryParse(cuiOnlyDigits, out long parsedCui))
            {
                // Also reached when the digits overflow a long. This is not the per-invoice
                // exception type, so the outer handler wraps it and the whole file fails.
                throw new ArgumentException("The CUI '" + data.Cui + "' has no digits");
            }
            else
            {
                result.Cui = parsedCui;
            }
        }

        result.OriginalCui = data.Cui.Trim();
        result.ClientName = data.ClientName.Trim();

        result.ClientCode = TrimAndNullify(data.ClientCode) ?? "";
        result.NrRegCom = TrimAndNullify(data.NrRegCom) ?? "";

        // The country code is checked only when it is given.
        if (!string.IsNullOrWhiteSpace(data.ClientAddressCountryCode)
            && !IsoCountryCodes.Iso2Codes.Contains(data.ClientAddressCountryCode))
        {
            throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: unknown country code '{data.ClientAddressCountryCode}'");
        }

        // External entities take the natural-person path with IsExternal set. Other identifiers go
        // to the final else, where the address is copied without checks.
        if (_dataValidator.IsValidCnpUsingControlKey(data.Cui) || data.Cui == "0000000000000" || data.Cui == "0" || data.Cui.StartsWith("ext_"))
        {
            result.IsNaturalPerson = true;
            result.IsExternal = data.Cui.StartsWith("ext_");

            // A blank country code is treated as Romania.
            var countryIsRomania = data.ClientAddressCountryCode == "RO"
                || string.IsNullOrWhiteSpace(data.ClientAddressCountryCode);

            var subject = result.IsExternal ? "external entities" : "natural persons";

            if (string.IsNullOrWhiteSpace(result.ClientName))
            {
                throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: for {subject} the name has to be filled out");
            }

            // Contains is case-sensitive on the raw city, so "Sector1" or " SECTOR1" is rejected.
            var validSectors = new List<string> { "SECTOR1", "SECTOR2", "SECTOR3", "SECTOR4", "SECTOR5", "SECTOR6" };

            var countyCodeNormalized = data.ClientAddressCountyCode?.Trim().ToUpperInvariant();
            // True when the normalized county is not a car-plate code in the catalog. That
            // includes a blank county and a postcode typed into the county column.
            var countyNeedsPostcode = !RomanianCountyOption.Options.Any(x => x.CarPlateCode == countyCodeNormalized);

            if (countryIsRomania)
            {
                // The postcode path is taken when the city or street is blank, or the county is
                // not a catalog code.
                if (string.IsNullOrWhiteSpace(data.ClientAddressCity) 
                    || string.IsNullOrWhiteSpace(data.ClientAddressStreet) || countyNeedsPostcode) 
                {
                    if (string.IsNullOrWhiteSpace(data.ClientAddressStreet)) 
                    {
                        throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: for {subject} the address has to be filled out or a postcode provided in the address field");
                    }

                    // County plus city can be missing (or a non-standard county given), so the
                    // Romanian postcode catalog in the address fills in both the county and the city.
                    var postCode = FindPostcode(countyCodeNormalized, data.ClientAddressStreet);
                    if (postCode is null)
                    {
                        throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: for {subject} with a missing city or a county code other than AB, AR, AG, etc., a valid Romanian postcode has to be given in the county code column or inside the address");
                    }

                    result.ClientAddressCountyCode = postCode.CodJudet;
                    // For a Bucharest postcode the catalog city always replaces the typed one. For
                    // any other county the typed city is kept when present.
                    result.ClientAddressCity = string.IsNullOrWhiteSpace(data.ClientAddressCity) || postCode.CodJudet == "B" ? postCode.Localitate : data.ClientAddressCity;
                    // The country is forced to RO because the postcode came from the Romanian
                    // catalog.
                    result.ClientAddressCountryCode = "RO";
                }
                else
                {
                    // In this branch the county is a valid car-plate code and the city is present.
                    if (countyCodeNormalized == "B" && !validSectors.Contains(data.ClientAddressCity))
                    {
                        throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: for {subject} when the country code is 'RO' and the county code is 'B', the city must be one of SECTOR1, SECTOR2, ... SECTOR6 (with no spaces and only uppercase)");
                    }

                    result.ClientAddressCity = data.ClientAddressCity;

                    //use the normalized code so a "Cj"/"b" typed by hand cannot fail on case
                    result.ClientAddressCountyCode = countryIsRomania ? countyCodeNormalized : data.ClientAddressCountyCode;
                    // A blank country code becomes RO.
                    result.ClientAddressCountryCode = string.IsNullOrWhiteSpace(data.ClientAddressCountryCode) ? "RO" : data.ClientAddressCountryCode;
                }                
            }
            else
            {
                // Outside Romania only the city and street are required. County and country are
                // copied unchecked.
                if (string.IsNullOrWhiteSpace(data.ClientAddressCity) || string.IsNullOrWhiteSpace(data.ClientAddressStreet))
                {
                    throw new ProcessExtractedExcelDataException($"Invoice {data.InvoiceNumber}: for {subject} with an address outside Romania, at least the city name and street address are required");
                }

                result.ClientAddressCity = data.ClientAddressCity;
                result.ClientAddressCountyCode = data.ClientAddressCountyCode;
                result.ClientAddressCountryCode = data.ClientAddressCountryCode;
            }        
        }
        else
        {
            // For entities with a valid CUI, the address fields are copied exactly as given.
            result.ClientAddressCity = data.ClientAddressCity;
            result.ClientAddressCountyCode = data.ClientAddressCountyCode;
            result.ClientAddressCountryCode = data.ClientAddressCountryCode;
        }

        // The street is copied untrimmed in every branch.
        result.ClientAddressStreet = data.ClientAddressStreet;

        return result;
    }

    /// <summary>
    /// Lines are numbered from 1 in row order. The first line that fails a check throws, and that
    /// invoice goes to the failed list.
    /// </summary>
    private List<InvoiceLineData> ProcessExcelInvoiceLinesData(List<ExcelExtractedData> extractedData, int priceDecimalPlaces, int maxPriceDecimalPlaces, int roundedPriceDecimalPlaces)
    {
        List<InvoiceLineData> result = [];
        int line = 0;

        foreach (var item in extractedData)
        {
            line++;

            InvoiceLineData tempLine = new()
            {
                LineNumber = line,                   
            };

            if (string.IsNullOrWhiteSpace(item.ProductName))
            {
                throw  new ProcessExtractedExcelDataException($"Product name at line {line} is missing.");
            }
            tempLine.ProductName = item.ProductName.Trim();
            tempLine.ProductCode = item.ProductCode?.Trim() ?? "";
            tempLine.ProductStandardCode = item.ProductStandardCode?.Trim() ?? "";
            // Quantity is rounded to three places, with midpoints away from zero: 1.2345 becomes
            // 1.235.
            tempLine.Quantity = GetRoundedDecimal(item.Quantity, 3);
            tempLine.MeasurementUnit = item.MeasurementUnit.Trim();

            tempLine.CurrencyRate = item.CurrencyRate;

            // The currency code is trimmed and compared without regard to case. A RON line must
            // have a rate of exactly 1.
            if (string.Equals(item.CurrencyCode?.Trim(), "RON", StringComparison.OrdinalIgnoreCase) && item.CurrencyRate != 1)
            {
                throw new ProcessExtractedExcelDataException($"Currency rate at line {line} is {item.CurrencyRate} but the currency code is RON, so the rate must be 1.");
            }

            // A zero or negative rate is allowed only on zero-price lines.
            if (item.CurrencyRate <= 0 && item.Price != 0)
            {
                throw new ProcessExtractedExcelDataException($"Currency rate at line {line} must be greater than 0 (found {item.CurrencyRate}).");
            }

            tempLine.OriginalPricePerUnit = item.Price;

            int priceDecimalPlacesUsed = priceDecimalPlaces;

            // Prices that round to 0.01 or less, including zero and negative prices, switch to the
            // larger precision. With two places, 0.004 rounds to 0.00, so maxPriceDecimalPlaces is
            // used.
            if (GetRoundedDecimal(tempLine.OriginalPricePerUnit, priceDecimalPlaces) <= 0.01M)
            {
                priceDecimalPlacesUsed = maxPriceDecimalPlaces;
            }
            

            // Uses the unrounded sheet values with a tolerance of 1. For example, 3 × 33.33 =
            // 99.99 against a base of 100 passes.
            if (Math.Abs(item.Price * item.Quantity - item.VatBase) > 1)
            {
                throw new ProcessExtractedExcelDataException($"Price x Quantity differs from VAT base by more than 1 at line {line} .");
            }

            // For example, 10.1234 × 4.9765 = 50.3791…, which gives 50.38 at two places.
            tempLine.RonPricePerUnit = tempLine.OriginalPricePerUnit == 0 ? 0 : GetRoundedDecimal(tempLine.OriginalPricePerUnit * item.CurrencyRate, priceDecimalPlacesUsed);
            tempLine.CurrencyCode = item.CurrencyCode?.Trim() ?? "";

            tempLine.VatPercent = GetRoundedDecimal(item.VatPercent, 0);
            tempLine.OriginalTotalWithoutVatValue = GetRoundedDecimal(item.VatBase, 2);
            // The net is computed from the RON price before the later rounding to
            // roundedPriceDecimalPlaces.
            tempLine.RonTotalWithoutVatValue = GetRoundedDecimal(tempLine.RonPricePerUnit * item.Quantity, 2);

            tempLine.OriginalVatValue = GetRoundedDecimal(item.VatValue, 2);
            tempLine.OriginalTotalValue = GetRoundedDecimal(item.TaxInclusiveAmount, 2);

            // originalinvoice currency
            tempLine.InvoiceCurrency = item.InvoiceCurrency;

            // An explicit local VAT value wins. When the rate is 0 or 1, the sheet's VAT is used.
            // Otherwise VAT is recomputed from the RON net: 50.38 × 19% = 9.5722, which rounds to
            // 9.57.
            tempLine.VatValueLocalCurrency = item.VatValueLocalCurrency ??
                                            (item.CurrencyRate == 0 || item.CurrencyRate == 1 ? tempLine.OriginalVatValue :
                                             decimal.Round(tempLine.RonTotalWithoutVatValue * (tempLine.VatPercent / 100), 2, MidpointRounding.AwayFromZero));
            // Rounds the explicitly supplied value too, which the expression above leaves as
            // given.
            tempLine.VatValueLocalCurrency = GetRoundedDecimal(tempLine.VatValueLocalCurrency, 2);

            // details
            tempLine.LineDetails = item.LineDetails;
            tempLine.LineCpvCode = item.LineCpvCode;

            var roundedPriceRon = GetRoundedDecimal(tempLine.RonPricePerUnit, roundedPriceDecimalPlaces);

            // Only foreign-currency lines get this rounding. It happens after the net and VAT are
            // fixed, so the totals keep the more precise price.
            if (roundedPriceRon != tempLine.RonPricePerUnit && item.CurrencyRate != 0 && item.CurrencyRate != 1)
            {
                tempLine.RonPricePerUnit = roundedPriceRon; 
            }

            // Compares the rounded base times the whole-number percent against the raw sheet VAT
            // value. A percent of 19.4 has already become 19 at this point.
            if(Math.Abs(tempLine.OriginalTotalWithoutVatValue*(0.01M * tempLine.VatPercent) - item.VatValue) > 1)
            {                
                throw new ProcessExtractedExcelDataException($"VAT base x VAT percent differs from VAT value by more than 1 at line {line} .");
            }

            result.Add(tempLine);
        }

        return result;
    }
    

    private decimal GetRoundedDecimal(decimal value, int decimalsCount)
    {
        // Midpoints round away from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35, where the
        // default banker's rounding would give 2.34.
        return decimal.Round(value, decimalsCount, MidpointRounding.AwayFromZero);
    }
    

}
