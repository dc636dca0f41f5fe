namespace ExcelInvoicesProcessor.SqliteDb.Entities;

/// <summary>
/// The status an invoice gets locally right after the upload; it is none of the end statuses
/// (-1, 2, 6, 7, 8), so the next sync asks Telveza for the real one.
/// </summary>
public enum TelvezaUploaderFileStatus
{
    UploadedToTelveza = 0
}
