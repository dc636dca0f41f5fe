// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite, not served): the forms, buttons,
// labels and editors TalmeZo uses, built on plain Windows Forms controls.
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A form whose icon is set through IconOptions.</summary>
    public class XtraForm : Form
    {
        public XtraForm() => IconOptions = new FormIconOptions(this);

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>The icon settings of an XtraForm, passed on to the form.</summary>
    public class FormIconOptions(Form form)
    {
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        /// <summary>The layout control that styles it; only kept.</summary>
        public object? StyleController { get; set; }
    }

    /// <summary>How a label sizes itself to its text.</summary>
    public enum LabelAutoSizeMode { Default, None, Vertical }

    /// <summary>A text label; by default it takes the size of its text.</summary>
    public class LabelControl : Label
    {
        public object? StyleController { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get; set { field = value; LabelFit.Fit(this, value); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); LabelFit.Fit(this, AutoSizeMode); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LabelFit.Fit(this, AutoSizeMode); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); LabelFit.Fit(this, AutoSizeMode); }
    }

    /// <summary>
    /// A label whose text may hold links written as <c>&lt;href=target&gt;words&lt;/href&gt;</c>: the words
    /// show as a link and a click raises HyperlinkClick with the target.
    /// </summary>
    public class HyperlinkLabelControl : LinkLabel
    {
        private static readonly Regex Href = new("<href=([^>]*)>(.*?)</href>");

        public event EventHandler<HyperlinkClickEventArgs>? HyperlinkClick;

        public override string Text
        {
            get => base.Text;
            set
            {
                var links = new List<(int Start, string Words, string Target)>();
                var removed = 0;
                var plain = Href.Replace(value ?? "", m =>
                {
                    links.Add((m.Index - removed, m.Groups[2].Value, m.Groups[1].Value));
                    removed += m.Length - m.Groups[2].Length;
                    return m.Groups[2].Value;
                });
                base.Text = plain;
                Links.Clear();
                foreach (var (start, words, target) in links) Links.Add(start, words.Length, target);
                LabelFit.Fit(this, LabelAutoSizeMode.Default);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = (string)e.Link.LinkData });
        }
    }

    /// <summary>Sizes a label to its text; one anchored only on the right grows to the left.</summary>
    internal static class LabelFit
    {
        public static void Fit(Label label, LabelAutoSizeMode mode)
        {
            label.AutoSize = false;
            if (mode == LabelAutoSizeMode.Vertical)
                label.Height = TextRenderer.MeasureText(label.Text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (mode != LabelAutoSizeMode.Default) return;
            var size = TextRenderer.MeasureText(label.Text, label.Font) + new Size(4, 2);
            var left = (label.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right ? label.Right - size.Width : label.Left;
            label.SetBounds(left, label.Top, size.Width, size.Height);
        }
    }

    /// <summary>The base of the text editors.</summary>
    public class BaseEdit : Control
    {
        public object? StyleController { get; set; }
    }

    /// <summary>A one-line text editor: a box holding a text box, with any side buttons on its right.</summary>
    public class TextEdit : BaseEdit
    {
        private protected readonly TextBox Box = new();

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            properties.Changed = () => Box.PasswordChar = properties.UseSystemPasswordChar ? '●' : '\0';
            SetStyle(ControlStyles.Selectable, false);
            Box.TextChanged += (_, e) => OnTextChanged(e);
            Controls.Add(Box);
        }

        public RepositoryItemTextEdit Properties { get; }

        public override string Text { get => Box.Text; set => Box.Text = value; }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Box.Focus(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var top = Math.Max(0, (Height - Box.Height) / 2);
            var right = Width;
            foreach (Control button in Controls)
            {
                if (button == Box) continue;
                right -= button.Width;
                button.SetBounds(right, top, button.Width, Box.Height);
            }
            Box.SetBounds(0, top, right, Box.Height);
        }
    }

    /// <summary>A text editor with buttons beside the text; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event EventHandler<ButtonPressedEventArgs>? ButtonClick;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (var editorButton in Properties.Buttons.Where(b => b.Visible))
            {
                var image = editorButton.ImageOptions.SvgImage?.Render(Box.Height - 8);
                var button = new Button
                {
                    Text = editorButton.Caption != "" || image is not null ? editorButton.Caption : "…",
                    Image = image,
                    Width = Box.Height + 4,
                    Enabled = editorButton.Enabled,
                    TabStop = false
                };
                button.Click += (_, _) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(editorButton));
                Controls.Add(button);
            }
            PerformLayout();
        }
    }

    /// <summary>A check box whose caption is Properties.Caption.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() => Properties = new RepositoryItemCheckEdit(this);

        public RepositoryItemCheckEdit Properties { get; }
        public object? StyleController { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }

        /// <summary>The checked state as a value.</summary>
        public object EditValue { get => Checked; set => Checked = value is true; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text editor's settings: UseSystemPasswordChar masks the text.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal Action? Changed;

        public bool UseSystemPasswordChar { get; set { field = value; Changed?.Invoke(); } }
    }

    /// <summary>A button editor's settings: its buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = [];
    }

    /// <summary>A check editor's settings: its caption is the check box text.</summary>
    public class RepositoryItemCheckEdit(CheckBox owner) : RepositoryItem
    {
        public string Caption { get => owner.Text; set => owner.Text = value; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>What a button shows when it has no caption.</summary>
    public enum ButtonPredefines { Glyph }

    /// <summary>A button of a ButtonEdit; the designer's look and tool tip arguments are not used.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object? tag, object? superTip,
            ToolTipAnchor toolTipAnchor)
        {
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions;
        }

        public string Caption { get; }
        public bool Enabled { get; }
        public bool Visible { get; }
        public EditorButtonImageOptions ImageOptions { get; }
    }

    /// <summary>The image of an editor button.</summary>
    public class EditorButtonImageOptions
    {
        public SvgImage? SvgImage { get; set; }
    }

    /// <summary>Tells which editor button was pressed.</summary>
    public class ButtonPressedEventArgs(EditorButton button) : EventArgs
    {
        public EditorButton Button { get; } = button;
    }
}
