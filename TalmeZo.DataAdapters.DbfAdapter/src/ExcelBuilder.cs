/*
 * Turns a list of ExcelObject rows into an .xlsx file held in memory. Row 1 receives fixed header
 * texts. Each entry then gets its own row, with one cell per property carrying
 * ExcelBuilderOptionsAttribute, placed left to right in ascending Index order. Plain decimal
 * properties are written as numbers with a default format, other values through
 * XLCellValue.FromObject, and the workbook is returned as bytes.
 */
using ClosedXML.Excel;
using System.Reflection;

namespace TalmeZo.DataAdapters.DbfAdapter;

public class ExcelBuilder
{
    /// <summary>
    /// Export an Excel File from a list of <see cref="ExcelObject"/> objects.
    /// </summary>
    /// <param name="objectList">The List containing the Data</param>
    /// <returns>Returns the ExcelFile as a byte[]</returns>
    public byte[] BuildExcelFile(List<ExcelObject> objectList)
    {
        using var wb = new XLWorkbook();
        var ws = wb.Worksheets.Add("Sheet");

        // currentColumn starts at 0 and is pre-incremented, so the first header lands in column 1.
        // The header texts must stay in Index order for each title to sit over its data.
        int currentRow = 1;
        int currentColumn = 0;

        ws.Cell(currentRow,++currentColumn).Value = "Client name";
        ws.Cell(currentRow, ++currentColumn).Value = "Client code";
        ws.Cell(currentRow, ++currentColumn).Value = "Tax Number / PIN";
        ws.Cell(currentRow, ++currentColumn).Value = "VAT Number";
        ws.Cell(currentRow, ++currentColumn).Value = "Invoice No";
        ws.Cell(currentRow, ++currentColumn).Value = "Invoice date";
        ws.Cell(currentRow, ++currentColumn).Value = "Invoice due date";
        ws.Cell(currentRow, ++currentColumn).Value = "Product name";
        ws.Cell(currentRow, ++currentColumn).Value = "Product code";
        ws.Cell(currentRow, ++currentColumn).Value = "Quantity";
        ws.Cell(currentRow, ++currentColumn).Value = "Measure";
        ws.Cell(currentRow, ++currentColumn).Value = "Price";
        ws.Cell(currentRow, ++currentColumn).Value = "Currency code";
        ws.Cell(currentRow, ++currentColumn).Value = "Currency rate";
        ws.Cell(currentRow, ++currentColumn).Value = "VAT percent";
        ws.Cell(currentRow, ++currentColumn).Value = "VAT base";
        ws.Cell(currentRow, ++currentColumn).Value = "VAT value";
        ws.Cell(currentRow, ++currentColumn).Value = "Total Including VAT";
        ws.Cell(currentRow, ++currentColumn).Value = "Invoice currency";
        ws.Cell(currentRow, ++currentColumn).Value = "VAT value local currency";
        ws.Cell(currentRow, ++currentColumn).Value = "Line Details";
        ws.Cell(currentRow, ++currentColumn).Value = "Invoice details";
        ws.Cell(currentRow, ++currentColumn).Value = "Client address - city";
        ws.Cell(currentRow, ++currentColumn).Value = "Client address - street";
        ws.Cell(currentRow, ++currentColumn).Value = "Client address - county code";
        ws.Cell(currentRow, ++currentColumn).Value = "Client address - country code";

        // Computed once per call. A property's position in this sorted list, not its Index number,
        // decides its column, so gaps in Index values would not leave empty columns.
        List<PropertyInfo> sortedExportableProperties = typeof(ExcelObject).GetProperties().Where(prop => prop.GetCustomAttribute<ExcelBuilderOptionsAttribute>() != null).OrderBy(prop => prop.GetCustomAttribute<ExcelBuilderOptionsAttribute>().Index).ToList();

        foreach (var listEntry in objectList)
        {
            int cellCurrentColumn = 0;
            // The next free row is read from the sheet itself: 2 after the header, 3 after the
            // first entry, and so on.
            int cellCurrentRow = ws.LastRowUsed().RowNumber()+1; //We always have the current row free

            //Fill the excel columns from the sorted property list
            foreach (var exportableProperty in sortedExportableProperties)
            {
                cellCurrentColumn++; //Increase the column counter

                //Pull out the attribute from the property for easier handling
                var attrib = exportableProperty.GetCustomAttribute<ExcelBuilderOptionsAttribute>();
                // A format from the attribute is applied before the value, for example dd.MM.yyyy
                // on both date columns.
                if (!string.IsNullOrWhiteSpace(attrib.NumberFormat))
                {
                    ws.Cell(cellCurrentRow, cellCurrentColumn).Style.NumberFormat.Format = attrib.NumberFormat;
                }

                //special handling of decimal properties (otherwise they will export as text -> bad for Excel)
                if (exportableProperty.PropertyType == typeof(decimal))
                {
                    // Only exact decimal properties come here; the decimal? local-currency VAT
                    // column takes the FromObject branch and gets no default format.
                    if (string.IsNullOrWhiteSpace(attrib.NumberFormat))
                    {
                        // Shows two to five decimals with thousands separators: 1234.5 appears as
                        // 1,234.50 and 0.123456 as 0.12346.
                        ws.Cell(cellCurrentRow, cellCurrentColumn).Style.NumberFormat.Format = "#,##0.00###";
                    }
                    ws.Cell(cellCurrentRow, cellCurrentColumn).Value = Convert.ToDouble(exportableProperty.GetValue(listEntry));
                }
                else
                {
                    ws.Cell(cellCurrentRow, cellCurrentColumn).Value = XLCellValue.FromObject(exportableProperty.GetValue(listEntry));
                }

                
            }
            ws.Row(cellCurrentRow).ClearHeight();
        }

        // The workbook is saved to memory and its bytes returned, so nothing is written to disk.
        using var stream = new MemoryStream();
        wb.SaveAs(stream);
        return stream.ToArray();
    }
}
