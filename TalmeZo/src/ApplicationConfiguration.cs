namespace TalmeZo;

/// <summary>
/// What the modern .NET build generates for a Windows Forms app, written out for .NET Framework.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
