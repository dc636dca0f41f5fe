/*
 * Asynchronously turns a list of cuis into detail outcomes, given a SQLite connection string.
 */
namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Collections.Generic;
using System.Threading.Tasks;
using Outcomes;

public interface IAnafCuiQueryProcessor
{
    Task<List<AnafCuiDetailsOutcome>> ProcessCuiAsync(List<long> cuis, string sqliteConnString);
}
