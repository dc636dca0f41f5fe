// Stand-in for DevExpress.Utils (DevExpress WinForms suite, not served): the small shared types
// TalmeZo's designer files use, written from their callers.
using System.Windows.Forms;

namespace DevExpress.Utils;

/// <summary>A three-state flag: Default leaves the choice to the control.</summary>
public enum DefaultBoolean { True, False, Default }

/// <summary>Horizontal text alignment.</summary>
public enum HorzAlignment { Default, Near, Center, Far }

/// <summary>Where a tool tip shows; only kept.</summary>
public enum ToolTipAnchor { Default }

/// <summary>Which appearance settings apply.</summary>
public class AppearanceOptions
{
    public bool UseTextOptions { get; set; }
}

/// <summary>Text settings of an appearance.</summary>
public class TextOptions
{
    public HorzAlignment HAlignment { get; set; }
}

/// <summary>Look of a part of a control: the callers set only its text alignment.</summary>
public class AppearanceObject
{
    public AppearanceOptions Options { get; } = new();
    public TextOptions TextOptions { get; } = new();

    /// <summary>The alignment in effect: HAlignment when UseTextOptions, else <paramref name="fallback"/>.</summary>
    public HorzAlignment GetHAlignment(HorzAlignment fallback) =>
        Options.UseTextOptions && TextOptions.HAlignment != HorzAlignment.Default ? TextOptions.HAlignment : fallback;
}

/// <summary>An appearance a designer file writes out; the same as AppearanceObject here.</summary>
public class SerializableAppearanceObject : AppearanceObject;

/// <summary>A keyboard shortcut; only kept.</summary>
public class KeyShortcut(Keys key)
{
    public Keys Key { get; } = key;
}

/// <summary>Tells which link of a HyperlinkLabelControl was clicked.</summary>
public class HyperlinkClickEventArgs : EventArgs
{
    /// <summary>The link's target, e.g. a web address.</summary>
    public string Link { get; set; } = "";
}
