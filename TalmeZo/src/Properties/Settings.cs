using System.Configuration;

namespace TalmeZo.Properties;

/// <summary>
/// User-scoped settings, kept in the user's config file so they survive a restart.
/// </summary>
internal sealed class Settings : ApplicationSettingsBase
{
    public static Settings Default { get; } = (Settings)Synchronized(new Settings());

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RoundRonPrice3Decimals
    {
        get => (bool)this[nameof(RoundRonPrice3Decimals)];
        set => this[nameof(RoundRonPrice3Decimals)] = value;
    }

    /// <summary>
    /// The yyyyMMddHHmm marker of the latest what's-new window dismissed for good; 0 when none was.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("0")]
    public long LatestDismissedWhatsNew
    {
        get => (long)this[nameof(LatestDismissedWhatsNew)];
        set => this[nameof(LatestDismissedWhatsNew)] = value;
    }
}
