// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite, not served): GridControl shows its
// MainView over its DataSource on a plain DataGridView, with band captions above and column
// summaries below, and exports the rows as shown to .xlsx (ClosedXML) or .xls (NPOI).
using System.Collections;
using System.ComponentModel;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraGrid;

/// <summary>A value computed over all rows of a field, shown with a composite format such as "{0:n2}".</summary>
public abstract class GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
{
    public SummaryItemType SummaryType { get; } = summaryType;
    public string FieldName { get; } = fieldName;
    public string DisplayFormat { get; } = displayFormat;
}

/// <summary>A summary shown in the footer under its column.</summary>
public class GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
    : GridSummaryItem(summaryType, fieldName, displayFormat);

/// <summary>Kept only: the grid has no navigator bar.</summary>
public class ControlNavigator
{
    public Padding Margin { get; set; }
}

/// <summary>
/// Shows the MainView's visible columns over the DataSource's items, one row per item, and redraws
/// when the DataSource list is reset or replaced. Cells of editable columns write back into the item.
/// </summary>
public class GridControl : Panel, ISupportInitialize
{
    private readonly DataGridView _table = new()
    {
        Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        AllowUserToResizeRows = false, RowHeadersVisible = false, MultiSelect = false, BorderStyle = System.Windows.Forms.BorderStyle.None,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
    };
    private readonly Strip _bands, _footer;
    private object? _dataSource;
    private BaseView? _mainView;
    private PropertyDescriptorCollection _props = new(null);
    private List<GridColumn> _shown = [];
    private List<object> _rows = [];
    private bool _initializing, _rebuilding;

    public GridControl()
    {
        BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        _bands = new(BandCells) { Dock = DockStyle.Top, Visible = false };
        _footer = new(FooterCells) { Dock = DockStyle.Bottom, Visible = false };
        Controls.AddRange([_table, _bands, _footer]);
        _table.CellValueNeeded += (_, e) =>
        {
            if (e.RowIndex < _rows.Count && e.ColumnIndex < _shown.Count) e.Value = Value(_rows[e.RowIndex], _shown[e.ColumnIndex].FieldName);
        };
        _table.CellValuePushed += (_, e) =>
        {
            _props.Find(_shown[e.ColumnIndex].FieldName, false)?.SetValue(_rows[e.RowIndex], e.Value is DBNull ? null : e.Value);
            _table.Invalidate();
            _footer.Invalidate();
        };
        // A tick is written into the item at once, so the setters' effect on other cells shows.
        _table.CellContentClick += (_, _) =>
        {
            if (_table.CurrentCell is DataGridViewCheckBoxCell) _table.CommitEdit(DataGridViewDataErrorContexts.Commit);
        };
        _table.CurrentCellChanged += (_, _) => FocusMoved();
        _table.ColumnHeaderMouseClick += (_, e) => SortBy(_shown[e.ColumnIndex]);
        _table.ColumnWidthChanged += (_, e) =>
        {
            if (!_rebuilding && _table.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None) _shown[e.Column.Index].KeepWidth(e.Column.Width);
            Redraw();
        };
        _table.Scroll += (_, _) => Redraw();
    }

    public List<BaseView> ViewCollection { get; } = new();
    public ControlNavigator EmbeddedNavigator { get; } = new();

    /// <summary>The list of items, normally a BindingSource; its ListChanged redraws the rows.</summary>
    public object? DataSource
    {
        get => _dataSource;
        set
        {
            if (_dataSource is IBindingList old) old.ListChanged -= OnListChanged;
            _dataSource = value;
            if (value is IBindingList list) list.ListChanged += OnListChanged;
            Rebuild();
        }
    }

    public BaseView? MainView
    {
        get => _mainView;
        set
        {
            _mainView = value;
            if (value is not null) value.GridControl = this;
            Rebuild();
        }
    }

    /// <summary>The item of the focused row, or null when there is none.</summary>
    internal object? FocusedItem { get; private set; }

    public void BeginInit() => _initializing = true;

    public void EndInit()
    {
        _initializing = false;
        Rebuild();
    }

    /// <summary>Writes the visible columns, with their captions, and the rows as sorted on screen to an .xlsx file.</summary>
    public void ExportToXlsx(string filePath)
    {
        using var book = new XLWorkbook();
        var sheet = book.AddWorksheet("Sheet1");
        Export((row, col, value, format) =>
        {
            var cell = sheet.Cell(row + 1, col + 1);
            cell.Value = XLCellValue.FromObject(value);
            if (format is not null) cell.Style.NumberFormat.Format = format;
        }, (col, width) => sheet.Column(col + 1).Width = width / 7.0);
        book.SaveAs(filePath);
    }

    /// <summary>Writes the same as ExportToXlsx in the Excel 97-2003 .xls format.</summary>
    public void ExportToXls(string filePath)
    {
        var book = new HSSFWorkbook();
        var sheet = book.CreateSheet("Sheet1");
        var styles = new Dictionary<string, ICellStyle>();
        Export((row, col, value, format) =>
        {
            var cell = (sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell(col);
            switch (value)
            {
                case null: break;
                case bool b: cell.SetCellValue(b); break;
                case DateTime d: cell.SetCellValue(d); break;
                case var n when IsNumber(n.GetType()): cell.SetCellValue(Convert.ToDouble(n)); break;
                default: cell.SetCellValue(value.ToString()); break;
            }
            if (format is null) return;
            if (!styles.TryGetValue(format, out var style))
            {
                styles[format] = style = book.CreateCellStyle();
                style.DataFormat = book.CreateDataFormat().GetFormat(format);
            }
            cell.CellStyle = style;
        }, (col, width) => sheet.SetColumnWidth(col, Math.Min(width * 256 / 7, 255 * 256)));
        using var file = File.Create(filePath);
        book.Write(file);
    }

    /// <summary>Lays out the MainView's columns and the DataSource's rows again, keeping the focused item.</summary>
    internal void Rebuild()
    {
        // A MainView that is not a GridView leaves the table as it was. DevExpress also shows its
        // other view kinds, such as card views.
        if (_initializing || _rebuilding || MainView is not GridView view) return;
        _rebuilding = true;
        _table.RowCount = 0;
        _table.Columns.Clear();
        _props = ListBindingHelper.GetListItemProperties(_dataSource);
        _shown = view.ShownColumns().ToList();
        _table.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        foreach (var c in _shown) _table.Columns.Add(NewColumn(view, c));
        var order = Comparer<object>.Create((a, b) => view.SortInfo
            .Select(s => (s.SortOrder == ColumnSortOrder.Descending ? -1 : 1) * Comparer.Default.Compare(Value(a, s.Column.FieldName), Value(b, s.Column.FieldName)))
            .FirstOrDefault(r => r != 0));
        _rows = ((_dataSource as IEnumerable)?.Cast<object>() ?? []).OrderBy(r => r, order).ToList();
        var focused = _rows.FindIndex(r => ReferenceEquals(r, FocusedItem));
        if (_shown.Count > 0 && _rows.Count > 0)
        {
            _table.RowCount = _rows.Count;
            _table.CurrentCell = _table[0, Math.Max(focused, 0)];
        }
        _bands.Visible = view is AdvBandedGridView;
        _footer.Visible = view.OptionsView.ShowFooter;
        _rebuilding = false;
        Redraw();
        FocusMoved();
    }

    /// <summary>The width that fits the column's caption and its text in every row.</summary>
    internal int BestWidth(GridColumn c) =>
        _rows.Select(r => CellText(c, Value(r, c.FieldName))).Prepend(c.ShownCaption)
            .Max(t => TextRenderer.MeasureText(t, _table.Font).Width) + 16;

    private void OnListChanged(object? sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged) _table.Invalidate();
        else Rebuild();
    }

    private void FocusMoved()
    {
        if (_rebuilding) return;
        var item = _table.CurrentCell?.RowIndex is int r && r >= 0 && r < _rows.Count ? _rows[r] : null;
        if (ReferenceEquals(item, FocusedItem)) return;
        FocusedItem = item;
        (MainView as GridView)?.OnFocusedRowChanged();
    }

    /// <summary>A header click sorts by that column, ascending first, then toggling.</summary>
    private void SortBy(GridColumn column)
    {
        var view = (GridView)MainView!;
        var descending = view.SortInfo is [var s] && s.Column == column && s.SortOrder == ColumnSortOrder.Ascending;
        view.SortInfo.Clear();
        view.SortInfo.Add(new(column, descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending));
        Rebuild();
    }

    private DataGridViewColumn NewColumn(GridView view, GridColumn c)
    {
        var property = _props.Find(c.FieldName, false);
        var type = property is null ? typeof(object) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        DataGridViewColumn column = type == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
        column.HeaderText = c.ShownCaption;
        column.ValueType = type;
        column.MinimumWidth = Math.Max(c.MinWidth, 2);
        column.Width = Math.Max(column.MinimumWidth, c.MaxWidth > 0 ? Math.Min(c.Width, c.MaxWidth) : c.Width);
        column.FillWeight = Math.Max(c.Width, 1);
        // Only a column fixed Left is frozen here. One fixed Right scrolls with the rest, unlike
        // DevExpress, which keeps it at the right edge.
        column.Frozen = c.Fixed == FixedStyle.Left;
        column.ReadOnly = !view.OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || property is null or { IsReadOnly: true };
        column.SortMode = DataGridViewColumnSortMode.Programmatic;
        column.HeaderCell.SortGlyphDirection = view.SortInfo.FirstOrDefault(s => s.Column == c)?.SortOrder switch
        {
            ColumnSortOrder.Ascending => SortOrder.Ascending,
            ColumnSortOrder.Descending => SortOrder.Descending,
            _ => SortOrder.None,
        };
        if (c.DisplayFormat.FormatType != FormatType.None) column.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
        Align(column.DefaultCellStyle, c.AppearanceCell.GetHAlignment(IsNumber(type) ? HorzAlignment.Far : HorzAlignment.Default));
        Align(column.HeaderCell.Style, c.AppearanceHeader.GetHAlignment(HorzAlignment.Default));
        return column;
    }

    private object? Value(object item, string fieldName) => _props.Find(fieldName, false)?.GetValue(item);

    private void Export(Action<int, int, object?, string?> write, Action<int, int> width)
    {
        for (var col = 0; col < _shown.Count; col++)
        {
            var c = _shown[col];
            width(col, _table.Columns[col].Width);
            write(0, col, c.ShownCaption, null);
            for (var row = 0; row < _rows.Count; row++)
            {
                var value = Value(_rows[row], c.FieldName);
                write(row + 1, col, value, ExcelFormat(c, value));
            }
        }
    }

    private void Redraw()
    {
        _bands.Invalidate();
        _footer.Invalidate();
    }

    private IEnumerable<(Rectangle, string, bool)> BandCells() =>
        MainView is AdvBandedGridView view
            ? view.ShownBands().Select(b => (Span(b.Columns), b.OptionsBand.ShowCaption ? b.Caption : "", false))
            : [];

    /// <summary>
    /// Every footer summary is the sum of its field's non-null values, whatever its SummaryType.
    /// DevExpress computes Count, Min, Max and Average for those types instead.
    /// </summary>
    private IEnumerable<(Rectangle, string, bool)> FooterCells() =>
        _shown.Where(c => c.Summary.Count > 0).Select(c => (Span([c]),
            string.Join(" ", c.Summary.Select(s => string.Format(s.DisplayFormat, _rows.Select(r => Value(r, s.FieldName)).Where(v => v is not null).Sum(v => Convert.ToDecimal(v))))),
            true));

    /// <summary>Where the given columns are on screen, together.</summary>
    private Rectangle Span(IEnumerable<GridColumn> columns) =>
        columns.Select(c => _shown.IndexOf(c)).Where(i => i >= 0).Select(i => _table.GetColumnDisplayRectangle(i, false))
            .Where(r => r.Width > 0).DefaultIfEmpty().Aggregate(Rectangle.Union);

    /// <summary>A cell's text as the column shows it.</summary>
    private static string CellText(GridColumn c, object? value) =>
        value is IFormattable f && c.DisplayFormat.FormatType != FormatType.None ? f.ToString(c.DisplayFormat.FormatString, null) : value?.ToString() ?? "";

    /// <summary>The Excel number format of a cell: the column's DisplayFormat ("n2" becomes "#,##0.00"), or date and time for a DateTime.</summary>
    private static string? ExcelFormat(GridColumn c, object? value)
    {
        var format = c.DisplayFormat.FormatType == FormatType.None ? "" : c.DisplayFormat.FormatString;
        if (format is ['n' or 'N', .. var digits] && (digits == "" || int.TryParse(digits, out _)))
        {
            var decimals = digits == "" ? 2 : int.Parse(digits);
            return decimals == 0 ? "#,##0" : "#,##0." + new string('0', decimals);
        }
        return format != "" ? format : value is DateTime ? "yyyy-mm-dd hh:mm:ss" : null;
    }

    private static bool IsNumber(Type type) => Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal;

    private static void Align(DataGridViewCellStyle style, HorzAlignment alignment)
    {
        if (alignment != HorzAlignment.Default)
            style.Alignment = alignment switch
            {
                HorzAlignment.Near => DataGridViewContentAlignment.MiddleLeft,
                HorzAlignment.Center => DataGridViewContentAlignment.MiddleCenter,
                _ => DataGridViewContentAlignment.MiddleRight,
            };
    }

    /// <summary>A row of boxed texts placed under the grid's columns: the band captions or the footer sums.</summary>
    private sealed class Strip : Control
    {
        private readonly Func<IEnumerable<(Rectangle Bounds, string Text, bool Far)>> _cells;

        public Strip(Func<IEnumerable<(Rectangle, string, bool)>> cells)
        {
            _cells = cells;
            DoubleBuffered = true;
            Height = 22;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (var (bounds, text, far) in _cells())
            {
                if (bounds.Width <= 0) continue;
                var box = new Rectangle(bounds.X, 0, bounds.Width - 1, Height - 1);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
                TextRenderer.DrawText(e.Graphics, text, Font, box, ForeColor,
                    (far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
