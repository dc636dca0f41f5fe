// Stand-in for EPPlus (OfficeOpenXml, not used here: 5 and newer is non-commercial or paid): the
// package, workbook and worksheet members TalmeZo uses, handing the writing on to ClosedXML.
using ClosedXML.Excel;

namespace OfficeOpenXml;

/// <summary>The licence recorded before any package is made; no key is checked.</summary>
public sealed class EPPlusLicense
{
    internal string? Key { get; private set; }

    public void SetCommercial(string key) => Key = key;
}

/// <summary>A new workbook that <see cref="SaveAsync"/> writes to the given path.</summary>
public sealed class ExcelPackage : IDisposable
{
    private readonly XLWorkbook _book = new();
    private readonly string _path;

    public static EPPlusLicense License { get; } = new();

    public ExcelPackage(string path)
    {
        if (License.Key is null)
        {
            throw new InvalidOperationException("Set ExcelPackage.License before creating an ExcelPackage.");
        }

        _path = path;
        Workbook = new ExcelWorkbook(_book);
    }

    public ExcelWorkbook Workbook { get; }

    public Task SaveAsync() => Task.Run(() => _book.SaveAs(_path));

    public void Dispose() => _book.Dispose();
}

/// <summary>The package's workbook.</summary>
public sealed class ExcelWorkbook(XLWorkbook book)
{
    public ExcelWorksheets Worksheets { get; } = new(book);
}

/// <summary>The workbook's sheets.</summary>
public sealed class ExcelWorksheets(XLWorkbook book)
{
    public ExcelWorksheet Add(string name) => new(book.Worksheets.Add(name));
}

/// <summary>One sheet; <see cref="Cells"/>[row, column] picks the cell to load from.</summary>
public sealed class ExcelWorksheet(IXLWorksheet sheet)
{
    public ExcelRange Cells { get; } = new(sheet.Cell(1, 1));
}
