/*
 * Same shape as IAnafCuiQueryProcessor: a list of cuis and a SQLite connection string go in, and a
 * list of detail outcomes comes out.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Collections.Generic;
using System.Threading.Tasks;

public interface IAnafCuiQueryService
{
    Task<List<AnafCuiDetailsOutcome>> QueryCuiAsync(List<long> cuis, string sqliteConnString);
}
