// Stand-in for DevExpress.XtraGrid.Views.Grid (DevExpress WinForms suite, not served): the table
// view TalmeZo's grids use; GridControl draws it.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid;

/// <summary>How detail rows show; only kept (TalmeZo turns master-detail off).</summary>
public enum DetailMode { Default, Embedded }

/// <summary>What the view shows around the rows.</summary>
public class GridOptionsView
{
    public bool ShowFooter { get; set; }
    /// <summary>Stretches the columns to fill the grid's width, in proportion to their Width.</summary>
    public bool ColumnAutoWidth { get; set; } = true;
    public bool ShowGroupPanel { get; set; } = true;
    public bool ShowAutoFilterRow { get; set; }
}

/// <summary>Whether the cells can be edited.</summary>
public class GridOptionsBehavior
{
    public bool Editable { get; set; } = true;
    public bool AutoExpandAllGroups { get; set; }
}

/// <summary>Kept only: grouping is not offered.</summary>
public class GridOptionsCustomization
{
    public bool AllowGroup { get; set; } = true;
}

/// <summary>Kept only: detail rows are not shown.</summary>
public class GridOptionsDetail
{
    public DetailMode DetailMode { get; set; }
    public bool EnableMasterViewMode { get; set; } = true;
    public bool ShowDetailTabs { get; set; } = true;
    public DefaultBoolean ShowEmbeddedDetailIndent { get; set; } = DefaultBoolean.Default;
}

/// <summary>Kept only: there is no popup edit form.</summary>
public class GridOptionsEditForm
{
    public int PopupEditFormWidth { get; set; }
}

/// <summary>A table of columns over the grid's rows.</summary>
public class GridView : BaseView
{
    public GridView() => Columns = new(this);

    public GridColumnCollection Columns { get; }
    /// <summary>The sort of the rows on screen; a click on a column header replaces it.</summary>
    public List<GridColumnSortInfo> SortInfo { get; } = new();
    public GridOptionsView OptionsView { get; } = new();
    public GridOptionsBehavior OptionsBehavior { get; } = new();
    public GridOptionsCustomization OptionsCustomization { get; } = new();
    public GridOptionsDetail OptionsDetail { get; } = new();
    public GridOptionsEditForm OptionsEditForm { get; } = new();
    public int DetailHeight { get; set; }

    public event EventHandler<FocusedRowChangedEventArgs>? FocusedRowChanged;

    /// <summary>The bound item of the focused row, or null when there is none.</summary>
    public object? GetFocusedRow() => GridControl?.FocusedItem;

    /// <summary>The columns on screen, in their order.</summary>
    internal virtual IEnumerable<GridColumn> ShownColumns() =>
        Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

    internal void OnFocusedRowChanged() => FocusedRowChanged?.Invoke(this, new());
}
