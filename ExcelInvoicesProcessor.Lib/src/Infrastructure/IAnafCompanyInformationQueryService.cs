/*
 * Contract for company-information lookups. A lookup covers either one cui, optionally as of a
 * date, or a collection of requests, and implementations also expose a MaxBatchSize.
 */
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Collections.Generic;
using System.Threading.Tasks;
 
public interface IAnafCompanyInformationQueryService
{
    int MaxBatchSize { get; }
    
    Task<AnafCompanyInformationQueryOutcome> QuerySingleAsync(long cui, DateTime? data = null);
    
    Task<AnafCompanyInformationQueryOutcome> QueryMultipleAsync(ICollection<AnafCompanyInfoQueryRequestModel> requestData);
}
