/*
 * Row of the XINFOROE table, filled by name from its DBF fields.
 */
namespace TalmeZo.DataAdapters.DbfAdapter.Models;

public class Borderou
{
    public string NR_ORDINE { get; set; }
    public string INTERVAL { get; set; }
}
