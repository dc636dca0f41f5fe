// Stand-in for EPPlus (OfficeOpenXml, not used here: 5 and newer is non-commercial or paid): loading
// a collection into a sheet as an Excel table, written with ClosedXML.
using System.Reflection;
using ClosedXML.Excel;
using OfficeOpenXml.Attributes;
using OfficeOpenXml.Table;

namespace OfficeOpenXml;

/// <summary>Cells of a sheet, addressed from <paramref name="cell"/>.</summary>
public sealed class ExcelRange(IXLCell cell)
{
    public ExcelRange this[int row, int column] => new(cell.Worksheet.Cell(row, column));

    /// <summary>
    /// Writes the items from this cell as a table styled by the type's <see cref="EpplusTableAttribute"/>:
    /// a header row of the property names, then one row per item, leaving out [EpplusIgnore]
    /// properties; each column takes its <see cref="EpplusTableColumnAttribute"/> number format and
    /// totals-row function.
    /// </summary>
    public void LoadFromCollection<T>(IEnumerable<T> collection)
    {
        // ClosedXML builds a table from its header row, and the callers always print one.
        if (typeof(T).GetCustomAttribute<EpplusTableAttribute>() is not { PrintHeaders: true } table)
        {
            throw new NotSupportedException("The stand-in loads only types marked [EpplusTable(PrintHeaders = true)].");
        }

        var properties = typeof(T).GetProperties().Where(p => p.GetCustomAttribute<EpplusIgnoreAttribute>() is null).ToList();
        var sheet = cell.Worksheet;
        int top = cell.Address.RowNumber, left = cell.Address.ColumnNumber, row = top + 1;

        for (var i = 0; i < properties.Count; i++)
        {
            sheet.Cell(top, left + i).Value = properties[i].Name;
        }

        foreach (var item in collection)
        {
            for (var i = 0; i < properties.Count; i++)
            {
                sheet.Cell(row, left + i).Value = XLCellValue.FromObject(properties[i].GetValue(item));
            }

            row++;
        }

        // A table needs at least one data row, so an empty collection leaves one blank row.
        var last = Math.Max(row - 1, top + 1);
        var xlTable = sheet.Range(top, left, last, left + properties.Count - 1).CreateTable();
        xlTable.Theme = XLTableTheme.FromName($"TableStyle{table.TableStyle}");
        xlTable.ShowTotalsRow = table.ShowTotal;

        for (var i = 0; i < properties.Count; i++)
        {
            if (properties[i].GetCustomAttribute<EpplusTableColumnAttribute>() is not { } column)
            {
                continue;
            }

            if (column.NumberFormat is not null)
            {
                sheet.Range(top + 1, left + i, last, left + i).Style.NumberFormat.Format = column.NumberFormat;
            }

            if (table.ShowTotal && column.TotalsRowFunction == RowFunctions.Sum)
            {
                xlTable.Field(i).TotalsRowFunction = XLTotalsRowFunction.Sum;
            }

            if (table.ShowTotal && column.TotalsRowNumberFormat is not null)
            {
                sheet.Cell(last + 1, left + i).Style.NumberFormat.Format = column.TotalsRowNumberFormat;
            }
        }

        if (table.AutofitColumns)
        {
            sheet.Columns(left, left + properties.Count - 1).AdjustToContents();
        }
    }
}
