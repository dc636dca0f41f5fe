/*
 * Describes one row of an EPPlus error table holding a single message as text.
 */
using OfficeOpenXml.Attributes;
using OfficeOpenXml.Table;

namespace TalmeZo;

[EpplusTable(
    PrintHeaders = true,
    TableStyle = TableStyles.Light1)]
public class FormErrorGridItem
{
    [EpplusTableColumn(NumberFormat = "@")]
    public string? ErrorMessage { get; set; }
}
