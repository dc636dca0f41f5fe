/*
 * Persistence contract for AnafCuiDetail entities: find the entries for a list of cuis, or save or
 * delete a single entry, with each call given its SQLite connection string.
 */
using ExcelInvoicesProcessor.SqliteDb.Entities;

namespace ExcelInvoicesProcessor.Lib.Repos;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface IAnafCuiDetailRepo
{
    Task<List<AnafCuiDetail>> FindAsync(List<long> cuis, string sqliteConnString);
    Task SaveAsync(AnafCuiDetail data, string sqliteConnString);
    Task DeleteAsync(AnafCuiDetail data, string sqliteConnString);
}
