/*
 * Extracts data asynchronously from a file stream, given the file's name.
 */
namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using Outcomes;
using System.IO;
using System.Threading.Tasks;

public interface IExcelDataExtractor
{
    Task<ExcelExtractedDataOutcome> ExtractData(string fileName, Stream fileStream);
}
