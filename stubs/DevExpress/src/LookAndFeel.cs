// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms suite, not served): skins are not
// rebuilt, so choosing one changes nothing.
namespace DevExpress.LookAndFeel;

/// <summary>The skins the program names.</summary>
public enum SkinStyle { WXI }

/// <summary>The application's look.</summary>
public class UserLookAndFeel
{
    public static UserLookAndFeel Default { get; } = new();

    /// <summary>Does nothing: the controls keep the Windows Forms look.</summary>
    public void SetSkinStyle(SkinStyle skinStyle) { }
}
