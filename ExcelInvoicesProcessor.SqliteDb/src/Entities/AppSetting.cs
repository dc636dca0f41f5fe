namespace ExcelInvoicesProcessor.SqliteDb.Entities;

/// <summary>
/// One named setting; the value is free text, JSON for the structured ones.
/// </summary>
public class AppSetting
{
    public long Id { get; set; }
    public string SettingName { get; set; } = null!;
    public string? SettingValue { get; set; }
}
