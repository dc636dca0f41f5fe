// Stand-in for DevExpress.XtraLayout (DevExpress WinForms suite, not served): a panel that keeps its
// controls where the designer put them and stretches them with the window, and tabbed groups shown
// as a Windows Forms TabControl.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    /// <summary>Whether an item's MinSize and MaxSize apply.</summary>
    public enum SizeConstraintsType { Default, Custom }

    /// <summary>An item of a layout: its place and size, in design units, within its group.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public virtual string Text { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Where the item starts and ends along one axis.</summary>
        internal (int Start, int End) Span(bool horizontal) =>
            horizontal ? (Location.X, Location.X + Size.Width) : (Location.Y, Location.Y + Size.Height);

        /// <summary>Whether the item keeps its width (or height) when the layout is resized.</summary>
        internal virtual bool IsFixed(bool horizontal) => SizeConstraintsType == SizeConstraintsType.Custom &&
            (horizontal ? MaxSize.Width > 0 && MaxSize.Width == MinSize.Width : MaxSize.Height > 0 && MaxSize.Height == MinSize.Height);
    }

    /// <summary>An item that holds a control, with its Text as a caption on the left when TextVisible.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control? Control { get; set; }

        /// <summary>How far each edge of the control lies inside the item's edge.</summary>
        internal Padding Insets;
        internal Label? Caption;

        // Labels, buttons and one-line editors keep their height.
        internal override bool IsFixed(bool horizontal) => base.IsFixed(horizontal) ||
            !horizontal && Control is LabelControl or HyperlinkLabelControl or SimpleButton or BaseEdit or CheckEdit;
    }

    /// <summary>A blank item.</summary>
    public class EmptySpaceItem : BaseLayoutItem;

    /// <summary>A bar between items; it keeps its thickness.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        internal override bool IsFixed(bool horizontal) => horizontal == Size.Width < Size.Height;
    }

    /// <summary>A group of items; as a page of a TabbedControlGroup, its Text is the tab's caption.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        internal TabPage? Page;

        public List<BaseLayoutItem> Items { get; } = [];
        public bool GroupBordersVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public override string Text { get => base.Text; set { base.Text = value; Page?.Text = value; } }

        /// <summary>As a page: whether it can be opened and used.</summary>
        public bool PageEnabled { get; set { field = value; Page?.Enabled = value; } } = true;
    }

    /// <summary>Pages (LayoutControlGroups) shown one at a time, chosen by their tabs.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        internal TabControl? Tabs;

        public List<BaseLayoutItem> TabPages { get; } = [];
        public Utils.Padding Padding { get; set; }

        public LayoutControlGroup? SelectedTabPage
        {
            get => TabPages.OfType<LayoutControlGroup>().FirstOrDefault(p => p.Page is not null && p.Page == Tabs?.SelectedTab) ?? field;
            set { field = value; if (value?.Page is { } page) Tabs?.SelectedTab = page; }
        }
    }

    /// <summary>Designer-only settings; only kept.</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// Hosts the controls of its Root group's items. EndInit takes the designer's places; on every
    /// resize the items keep their order, the ones of fixed size (labels, buttons, editors' heights,
    /// custom MinSize = MaxSize) keep it, and the others share the change.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private bool _initialized;

        public LayoutControlGroup? Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new();

        public void BeginInit() { }

        public void EndInit()
        {
            if (Root is null) return;
            TakePlaces(Root.Items, RootMargin(Root), this);
            _initialized = true;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!_initialized) return;
            var margin = RootMargin(Root!);
            Arrange(Root!.Items, Rectangle.FromLTRB(margin.X, margin.Y, ClientSize.Width - margin.X, ClientSize.Height - margin.Y));
        }

        /// <summary>The room around the root's items.</summary>
        private static Point RootMargin(LayoutControlGroup root)
        {
            var extent = Extent(root.Items);
            return new Point((root.Size.Width - extent.Width) / 2, (root.Size.Height - extent.Height) / 2);
        }

        private static Size Extent(List<BaseLayoutItem> items) =>
            new(items.Max(i => i.Span(true).End), items.Max(i => i.Span(false).End));

        /// <summary>Records each control's place against its item, moving it into its tab page where it has one.</summary>
        private static void TakePlaces(List<BaseLayoutItem> items, Point origin, Control host)
        {
            foreach (var item in items)
            {
                var bounds = new Rectangle(item.Location + (Size)origin, item.Size);
                switch (item)
                {
                    case LayoutControlItem { Control: { } control } controlItem:
                        var c = control.Bounds;
                        controlItem.Insets = new Padding(c.Left - bounds.Left, c.Top - bounds.Top, bounds.Right - c.Right, bounds.Bottom - c.Bottom);
                        control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        host.Controls.Add(control);
                        if (controlItem.TextVisible && controlItem.Text != "")
                            host.Controls.Add(controlItem.Caption = new Label { Text = controlItem.Text, TextAlign = ContentAlignment.MiddleLeft });
                        break;
                    case TabbedControlGroup tabbed:
                        var tabs = tabbed.Tabs = new TabControl();
                        tabs.Selecting += (_, e) => e.Cancel = e.TabPage is { Enabled: false };
                        host.Controls.Add(tabs);
                        foreach (var group in tabbed.TabPages.Cast<LayoutControlGroup>())
                        {
                            tabs.TabPages.Add(group.Page = new TabPage(group.Text) { Enabled = group.PageEnabled });
                            // The page's items sit inside the group's frame, below its tab headers.
                            var side = (tabbed.Size.Width - group.Size.Width) / 2;
                            TakePlaces(group.Items, new Point(bounds.Left + side, bounds.Bottom - side - group.Size.Height), group.Page);
                        }
                        tabbed.SelectedTabPage = tabbed.SelectedTabPage;
                        break;
                }
            }
        }

        /// <summary>Places the items in <paramref name="area"/> of their host.</summary>
        private static void Arrange(List<BaseLayoutItem> items, Rectangle area)
        {
            var extent = Extent(items);
            var x = Axis(items, true, extent.Width, area.Width);
            var y = Axis(items, false, extent.Height, area.Height);
            foreach (var item in items)
            {
                var (left, right) = item.Span(true);
                var (top, bottom) = item.Span(false);
                var bounds = Rectangle.FromLTRB(area.Left + x(left), area.Top + y(top), area.Left + x(right), area.Top + y(bottom));
                switch (item)
                {
                    case LayoutControlItem { Control: { } control } controlItem:
                        var i = controlItem.Insets;
                        control.Bounds = Rectangle.FromLTRB(bounds.Left + i.Left, bounds.Top + i.Top, bounds.Right - i.Right, bounds.Bottom - i.Bottom);
                        controlItem.Caption?.SetBounds(bounds.Left + 3, control.Top, control.Left - bounds.Left - 3, control.Height);
                        break;
                    case TabbedControlGroup { Tabs: { } tabs } tabbed:
                        tabs.Bounds = bounds;
                        foreach (var group in tabbed.TabPages.Cast<LayoutControlGroup>())
                            Arrange(group.Items, new Rectangle(Point.Empty, tabs.DisplayRectangle.Size));
                        break;
                }
            }
        }

        /// <summary>
        /// Maps design positions along one axis to the new length: the stretches between item edges
        /// that no fixed-size item covers share the change in proportion to their length.
        /// </summary>
        private static Func<int, int> Axis(List<BaseLayoutItem> items, bool horizontal, int designLength, int length)
        {
            var spans = items.Select(i => (Span: i.Span(horizontal), Fixed: i.IsFixed(horizontal))).ToList();
            var edges = spans.SelectMany(s => new[] { s.Span.Start, s.Span.End }).Append(0).Append(designLength).Distinct().OrderBy(e => e).ToList();
            var stretches = edges.Zip(edges.Skip(1), (a, b) => (Length: b - a, Flexible: !spans.Any(s => s.Fixed && s.Span.Start <= a && s.Span.End >= b))).ToList();
            if (!stretches.Any(s => s.Flexible)) stretches = stretches.Select(s => (s.Length, true)).ToList();
            var flexibleLength = stretches.Where(s => s.Flexible).Sum(s => s.Length);
            var growth = flexibleLength == 0 ? 0 : (double)(length - designLength) / flexibleLength;
            var map = new Dictionary<int, int> { [edges[0]] = 0 };
            double at = 0;
            for (var k = 0; k < stretches.Count; k++)
            {
                at += Math.Max(0, stretches[k].Length * (stretches[k].Flexible ? 1 + growth : 1));
                map[edges[k + 1]] = (int)Math.Round(at);
            }
            return v => map[v];
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Room inside a layout item; only kept.</summary>
    public readonly record struct Padding(int Left, int Right, int Top, int Bottom);
}
