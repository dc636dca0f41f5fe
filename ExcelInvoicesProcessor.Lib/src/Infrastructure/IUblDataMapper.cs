/*
 * Combines processed data, supplier details and cui outcomes into a single UBL mapping outcome.
 */
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Collections.Generic;

public interface IUblDataMapper
{
    UblMappingOutcome MapData(ProcessedExcelExtractedData data, SupplierDetails supplierDetails, List<AnafCuiDetailsOutcome> anafCuiData);
}
