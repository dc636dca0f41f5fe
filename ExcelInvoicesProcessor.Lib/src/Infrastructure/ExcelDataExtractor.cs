/*
 * Reads an invoice spreadsheet with ExcelDataReader and turns each data row into an
 * ExcelExtractedData record, reading every value by its fixed column position. ExtractData reads
 * the first row and checks it against eighteen expected header names through ValidateHeader. If
 * any name is wrong, it returns an outcome that holds only those header errors. Otherwise it reads
 * rows until it reaches one whose first column is empty, cleaning text cells with
 * RemoveUnprintableChars and converting dates and numbers. The rows after that stop row are only
 * counted, and any failure leaves the method as an ExcelDataExtractorException.
 */
using System.Data;
using System.Text;
using ExcelDataReader;
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.ExtensionMethods;
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

public class ExcelDataExtractor : IExcelDataExtractor
{
    /// <summary>
    /// Runs once, before any reader is created. On .NET the legacy code pages that older binary
    /// workbooks use are not available until a provider is registered, so reading those files would
    /// fail without this line.
    /// </summary>
    static ExcelDataExtractor()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull("target")]
    private static string? RemoveUnprintableChars(string? target)
    {
        if (target == null)
            return target;

        return String.Concat(target.Where(c => !Char.IsControl(c) && Char.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.Format)).Trim();
    }

    private List<string> ValidateHeader(IExcelDataReader reader)
    {
        // Whitespace is stripped from the expected names once, so "Tax Number / PIN" is compared
        // as "TaxNumber/PIN".
        string[] headerValues = 
        new[] 
        {
            "Client name",
            "Client code",
            "Tax Number / PIN",
            "VAT Number",
            "Invoice No",
            "Invoice date",
            "Invoice due date",
            "Product name",
            "Product code",
            "Quantity",
            "Measure",
            "Price",
            "Currency code",
            "Currency rate",
            "VAT percent",
            "VAT base",
            "VAT value",
            "Total Including VAT"
        }.Select(x => new String(x.Where(ch => !Char.IsWhiteSpace(ch)).ToArray())).ToArray();

        // With fewer than 18 columns a single error is returned and no cell is checked, so the
        // loop below never indexes a column the sheet lacks.
        if (reader.FieldCount < 18)
        {
            return ["Some fields are missing from the header"];
        }

        List<string> errors = new List<string>();

        // Only the first 18 columns are checked. Any optional columns further right are not
        // validated here.
        for (int i = 0; i < headerValues.Length; i++)
        {
            // An empty header cell becomes "", so it is reported as a mismatch rather than
            // throwing.
            var hdvalue = reader.GetString(i) ?? "";
            var normalizedHeaderColumnName = new String(hdvalue.Where(ch => !Char.IsWhiteSpace(ch)).ToArray());

            // Spaces are removed on both sides and case is ignored. The cell value is compared
            // against the expected name at its position, because the rows are read by position.
            bool headerMatchesExpected = headerValues[i].Equals(normalizedHeaderColumnName, StringComparison.InvariantCultureIgnoreCase);

            if (headerMatchesExpected == false)
            {
                // The column letter is derived from the index: 'A' + 4 gives 'E', the position of
                // "Invoice No". Indexes 0 to 17 map to A through R.
                errors.Add($"Header cell {Convert.ToChar('A' + i)} with value '{hdvalue}' does not match expected header '{headerValues[i]}'");
            }
        }

        return errors;
    }

    /// <summary>
    /// Positional contract: column 0 holds the client name, 3 the Cui, 4 the invoice number, 5 and
    /// 6 the dates, and 9 and 11 to 17 the numbers, while columns from 18 on are optional.
    /// </summary>
    public async Task<ExcelExtractedDataOutcome> ExtractData(string fileName, Stream fileStream)
    {
        try
        {
            // LeaveOpen keeps the caller's stream open when the reader is disposed, so the caller
            // still owns and closes the stream.
            var config = new ExcelReaderConfiguration()
            {
                LeaveOpen = true,
            };
            using var reader = ExcelReaderFactory.CreateReader(fileStream,config);

            // Positions the reader on sheet row 1, the header, which ValidateHeader reads in
            // place.
            reader.Read();

            List<string> errors = ValidateHeader(reader);
            if (errors.Count > 0)
            {
                // On header errors only Errors is set, and no data rows are read.
                return new ExcelExtractedDataOutcome()
                {
                    Errors = errors
                };
            }

            List<ExcelExtractedData> data = new List<ExcelExtractedData>();

            // rowNumber tracks the spreadsheet row number of the current line. The header is row 1,
            // and the increment happens first, so the first data row is reported as line 2. This
            // matches what the user sees in the sheet.
            int rowNumber = 1;
            while (reader.Read())
            {
                try
                {
                    rowNumber++;
                    
                    // An empty first column ends the data. For example, if rows 2 to 5 are filled
                    // and column A of row 6 is empty, four records are returned and the rows after
                    // row 6 are counted as extra lines.
                    if (reader.IsDBNull(0)) 
                    {
                        break;
                    }

                    var extractedData = new ExcelExtractedData();

                    extractedData.ClientName = RemoveUnprintableChars(Convert.ToString(reader.GetValue(0)) ?? "")!;
                    if (string.IsNullOrWhiteSpace(extractedData.ClientName))
                    {
                        throw new Exception($"Empty client name at line {rowNumber}");
                    }

                    // ClientCode and NrRegCom may be empty. Only the client name, Cui, invoice
                    // number and product name are required text fields.
                    extractedData.ClientCode = RemoveUnprintableChars(Convert.ToString(reader.GetValue(1)) ?? "")!;
                    extractedData.NrRegCom = RemoveUnprintableChars(Convert.ToString(reader.GetValue(2)) ?? "")!;
                    extractedData.Cui = RemoveUnprintableChars(Convert.ToString(reader.GetValue(3)) ?? "")!;
                    if (string.IsNullOrWhiteSpace(extractedData.Cui))
                    {
                        throw new Exception($"Empty client fiscal identifier at line {rowNumber}");
                    }

                    extractedData.InvoiceNumber = RemoveUnprintableChars(Convert.ToString(reader.GetValue(4)) ?? "")!;
                    if (string.IsNullOrWhiteSpace(extractedData.InvoiceNumber))
                    {
                        throw new Exception($"Empty invoice number at line {rowNumber}");
                    }

                    try
                    {
                        object date;

                        // GetDateTime succeeds for cells stored as dates. When it throws, the raw
                        // value is used instead: a double is treated as an OLE Automation serial
                        // day count whose fraction is the time of day, so .5 means noon, and any
                        // other value goes to Convert.ToDateTime.
                        try
                        {
                            date = reader.GetDateTime(5);
                        }
                        catch
                        {
                            date = reader.GetValue(5);
                            if (date is double doubleValue)
                            {
                                date = DateTime.FromOADate(doubleValue);
                                
                            }
                        }
                        
                        extractedData.InvoiceIssuedDate = Convert.ToDateTime(date);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown with the sheet row and the inner
                        // message, and the inner exception is kept as the cause.
                        throw new Exception($"Error reading invoice issue date field at line {rowNumber}, make sure the column contains Excel date values!\r\n{ex.Message}", ex);
                    }

                    try
                    {
                        object date;

                        // Same two-step conversion as the issue date, applied to column 6.
                        try
                        {
                            date = reader.GetDateTime(6);
                        }
                        catch
                        {
                            date = reader.GetValue(6);
                            if (date is double doubleValue)
                            {
                                date = DateTime.FromOADate(doubleValue);
                                
                            }
                        }
                        
                        extractedData.InvoiceDueDate = Convert.ToDateTime(date);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Error reading invoice due date field at line {rowNumber}, make sure the column contains Excel date values!\r\n\r\n{ex.Message}", ex); 
                    }

                    extractedData.ProductName = RemoveUnprintableChars(Convert.ToString(reader.GetValue(7)) ?? "")!;
                    if (string.IsNullOrWhiteSpace(extractedData.ProductName))
                    {
                        throw new Exception($"Empty product name at line {rowNumber}");
                    }

                    // ProductCode has no required check, so the row is accepted whatever this
                    // column holds.
                    extractedData.ProductCode = RemoveUnprintableChars(Convert.ToString(reader.GetValue(8)))!;

                    try
                    {
                        // Each numeric column has its own try block so that the message names the
                        // exact field. The inner message is appended after a blank line.
                        extractedData.Quantity = reader.GetDecimalWithFallbacks(9);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid quantity value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex); 
                    }

                    // MeasurementUnit is optional and becomes "" when the cell is empty.
                    extractedData.MeasurementUnit = RemoveUnprintableChars(Convert.ToString(reader.GetValue(10)) ?? "");

                    try
                    {
                        extractedData.Price = reader.GetDecimalWithFallbacks(11);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid price value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex);
                    }

                    // CurrencyCode can stay null, because a null from GetString passes through
                    // RemoveUnprintableChars unchanged.
                    extractedData.CurrencyCode = RemoveUnprintableChars(reader.GetString(12));

                    try
                    {
                        extractedData.CurrencyRate = reader.GetDecimalWithFallbacks(13);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid currency rate value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex); 
                    }

                    try
                    {
                        extractedData.VatPercent = reader.GetDecimalWithFallbacks(14);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid VAT percentage value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex);
                    }

                    try
                    {
                        extractedData.VatBase = reader.GetDecimalWithFallbacks(15);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid VAT base value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex);
                    }

                    try
                    {
                        extractedData.VatValue = reader.GetDecimalWithFallbacks(16);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid VAT value at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex);
                    }

                    try
                    {
                        // If the total cell is empty or holds only whitespace text, the total is
                        // computed as VatBase + VatValue, so 100 and 19 give 119. GetString is
                        // reached only when the field type is string, so numeric cells are never
                        // read as text.
                        extractedData.TaxInclusiveAmount = reader.IsDBNull(17) || (reader.GetFieldType(17) == typeof(string) && string.IsNullOrWhiteSpace(reader.GetString(17)))
                                                           ? extractedData.VatBase + extractedData.VatValue 
                                                           : reader.GetDecimalWithFallbacks(17);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid tax inclusive amount at line {rowNumber}, make sure the column contains Excel number values, as decimal separators can be interpreted differently on different computers!\r\n\r\n{ex.Message}", ex);
                    }


                    // Columns from S onward are optional. FieldCount > n means column n exists,
                    // and on narrower sheets these properties keep their defaults.
                    if (reader.FieldCount > 18)
                    {
                        extractedData.InvoiceCurrency = Convert.ToString(reader.GetValue(18));
                    }

                    try
                    {
                        if (reader.FieldCount > 19)
                        {
                            // An empty cell, or whitespace-only text, in column 19 leaves
                            // VatValueLocalCurrency null instead of failing.
                            extractedData.VatValueLocalCurrency = reader.IsDBNull(19) || (reader.GetFieldType(19) == typeof(string) && string.IsNullOrWhiteSpace(reader.GetString(19)))
                                ? null
                                : reader.GetDecimalWithFallbacks(19);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Invalid VAT value in local currency column value at line {rowNumber}. If the value is not a decimal number, make sure the cell is empty.", ex);
                    }

                    if (reader.FieldCount > 20)
                    {
                        // The optional text columns 20 to 31 follow one rule: an empty cell gives
                        // null, and any other value is converted with Convert.ToString.
                        extractedData.LineDetails = reader.IsDBNull(20) ? null : Convert.ToString(reader.GetValue(20));
                    }

                    if (reader.FieldCount > 21)
                    {
                        extractedData.InvoiceDetails = reader.IsDBNull(21) ? null : Convert.ToString(reader.GetValue(21));
                    }

                    if (reader.FieldCount > 22)
                    {
                        extractedData.ClientAddressCity = reader.IsDBNull(22) ? null : Convert.ToString(reader.GetValue(22));
                    }

                    if (reader.FieldCount > 23)
                    {
                        extractedData.ClientAddressStreet = reader.IsDBNull(23) ? null : Convert.ToString(reader.GetValue(23));
                    }

                    if (reader.FieldCount > 24)
                    {
                        extractedData.ClientAddressCountyCode = reader.IsDBNull(24) ? null : Convert.ToString(reader.GetValue(24));
                    }

                    if (reader.FieldCount > 25)
                    {
                        extractedData.ClientAddressCountryCode = reader.IsDBNull(25) ? null : Convert.ToString(reader.GetValue(25));
                    }

                    if (reader.FieldCount > 26)
                    {
                        extractedData.DespatchDocumentReference = reader.IsDBNull(26) ? null : Convert.ToString(reader.GetValue(26));
                    }

                    if (reader.FieldCount > 27)
                    {
                        extractedData.ProductStandardCode = reader.IsDBNull(27) ? null : Convert.ToString(reader.GetValue(27));
                    }

                    if (reader.FieldCount > 28)
                    {
                        extractedData.InvoiceTypeCode = reader.IsDBNull(28) ? null : Convert.ToString(reader.GetValue(28));
                    }

                    if (reader.FieldCount > 29)
                    {
                        extractedData.InvoiceBuyerReference = reader.IsDBNull(29) ? null : Convert.ToString(reader.GetValue(29));
                    }

                    if (reader.FieldCount > 30)
                    {
                        extractedData.BuyerOrderReference = reader.IsDBNull(30) ? null : Convert.ToString(reader.GetValue(30));
                    }

                    if (reader.FieldCount > 31)
                    {
                        extractedData.LineCpvCode = reader.IsDBNull(31) ? null : Convert.ToString(reader.GetValue(31));
                    }

                    // A record is added only after every check has passed. One bad row aborts the
                    // whole extraction, and no partial list is returned.
                    data.Add(extractedData);
                }
                catch (Exception ex)
                {
                    // Adds the sheet row number to the message. The row numbers inside nested
                    // messages come from the same counter.
                    throw new Exception($"Error reading data at line {rowNumber}: {ex.Message}", ex);
                }
            }

            int extraLinesCount = 0;
            // Every row the reader still returns after the stop row is counted, not parsed, so
            // data placed below an empty first-column cell shows up only in ExtraLines.
            while (reader.Read())
            {
                extraLinesCount++;
            }

            return new ExcelExtractedDataOutcome()
            {
                OriginalFileName = fileName.Trim(),
                ExcelExtractedData = data,
                ExtraLines = extraLinesCount
            };
        }
        catch (Exception ex)
        {
           // Header, row and conversion failures, as well as errors from opening the workbook, all
           // leave as this one exception type, and the original is kept as the inner exception.
           throw new ExcelDataExtractorException("Error loading data from Excel file: " + ex.Message, ex);
        }
    }
}
