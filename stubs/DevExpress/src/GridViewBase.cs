// Stand-in for DevExpress.XtraGrid.Views.Base (DevExpress WinForms suite, not served): the base of
// the views a GridControl shows.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base;

/// <summary>A way of showing a GridControl's data.</summary>
public abstract class BaseView : ISupportInitialize
{
    private GridControl? _gridControl;

    public string Name { get; set; } = "";

    /// <summary>The grid that shows this view; setting it makes this the grid's MainView.</summary>
    public GridControl? GridControl
    {
        get => _gridControl;
        set
        {
            _gridControl = value;
            if (value is not null && value.MainView != this) value.MainView = this;
        }
    }

    public void BeginInit() { }

    public void EndInit() => GridControl?.Rebuild();
}

/// <summary>Sent when the focused row of a view changes.</summary>
public class FocusedRowChangedEventArgs : EventArgs;
