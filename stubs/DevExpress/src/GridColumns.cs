// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms suite, not served): the column
// settings TalmeZo's grids use, shown by GridControl.
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns;

/// <summary>Which side a column stays on while the others scroll.</summary>
public enum FixedStyle { None, Left, Right }

/// <summary>Whether a person may change a column's cells.</summary>
public class OptionsColumn
{
    public bool AllowEdit { get; set; } = true;
    public bool ReadOnly { get; set; }
}

/// <summary>One sort key of a view.</summary>
public class GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
{
    public GridColumn Column { get; } = column;
    public ColumnSortOrder SortOrder { get; } = sortOrder;
}

/// <summary>A view's columns; each column learns its view so changes to it redraw the grid.</summary>
public class GridColumnCollection(GridView view) : Collection<GridColumn>
{
    public void AddRange(GridColumn[] columns)
    {
        foreach (var column in columns) Add(column);
    }

    protected override void InsertItem(int index, GridColumn item)
    {
        item.View = view;
        base.InsertItem(index, item);
    }
}

/// <summary>A grid column: the FieldName of the bound item it shows, and how.</summary>
public class GridColumn
{
    private bool _visible;
    private int _visibleIndex = -1;
    private int _width = 75;

    internal GridView? View { get; set; }

    public string Name { get; set; } = "";
    public string FieldName { get; set; } = "";
    /// <summary>The header text; when blank, the FieldName split into words.</summary>
    public string Caption { get; set; } = "";
    internal string ShownCaption => Caption != "" ? Caption : Regex.Replace(FieldName, "(?<=[a-z0-9])(?=[A-Z])", " ");
    public FormatInfo DisplayFormat { get; } = new();
    public OptionsColumn OptionsColumn { get; } = new();
    public AppearanceObject AppearanceCell { get; } = new();
    public AppearanceObject AppearanceHeader { get; } = new();
    public List<GridSummaryItem> Summary { get; } = new();
    public FixedStyle Fixed { get; set; }
    public int MinWidth { get; set; } = 20;
    /// <summary>Upper bound for Width; 0 for none.</summary>
    public int MaxWidth { get; set; }

    public bool Visible { get => _visible; set => Set(ref _visible, value); }
    /// <summary>Place among the visible columns; a hidden column keeps it for when it shows again.</summary>
    public int VisibleIndex { get => _visibleIndex; set => Set(ref _visibleIndex, value); }
    public int Width { get => _width; set => Set(ref _width, value); }

    /// <summary>The width that fits the caption and every row's text of this column.</summary>
    public int GetBestWidth() => View?.GridControl?.BestWidth(this) ?? Width;

    /// <summary>Stores a width the person dragged, without redrawing the grid.</summary>
    internal void KeepWidth(int width) => _width = width;

    private void Set<T>(ref T field, T value)
    {
        field = value;
        View?.GridControl?.Rebuild();
    }
}
