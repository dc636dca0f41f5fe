// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (DevExpress WinForms suite, not served): a grid
// view whose columns sit under captioned bands. GridControl lays each band's columns side by side.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid;

/// <summary>A column of a banded view; its rows inside the band are only kept.</summary>
public class BandedGridColumn : GridColumn
{
    public int RowIndex { get; set; }
    public int RowCount { get; set; } = 1;
}

/// <summary>Whether a band shows its caption.</summary>
public class OptionsBand
{
    public bool ShowCaption { get; set; } = true;
}

/// <summary>A captioned group of columns. Fixed and Width are only kept.</summary>
public class GridBand
{
    public string Name { get; set; } = "";
    public string Caption { get; set; } = "";
    public List<BandedGridColumn> Columns { get; } = new();
    public OptionsBand OptionsBand { get; } = new();
    public FixedStyle Fixed { get; set; }
    public int VisibleIndex { get; set; }
    public int Width { get; set; }
}

/// <summary>A grid view whose columns are grouped under bands.</summary>
public class AdvBandedGridView : GridView
{
    public List<GridBand> Bands { get; } = new();

    /// <summary>The bands in their order, each with its visible columns.</summary>
    internal IEnumerable<GridBand> ShownBands() => Bands.OrderBy(b => b.VisibleIndex);

    internal override IEnumerable<GridColumn> ShownColumns() => ShownBands().SelectMany(b => b.Columns.Where(c => c.Visible));
}
