/*
 * Acts asynchronously on a mapping outcome, given a path for the exported XML.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Threading.Tasks;

public interface IUblMappedDataProcessor
{
    Task ProcessMappedData(UblMappingOutcome data, string xmlExportPath);
}
