/*
 * Writes a mapping outcome's invoice to a file as UBL XML bytes; a null outcome, or one without an
 * invoice, writes nothing.
 */
using ExcelInvoicesProcessor.Lib.Outcomes;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Threading.Tasks;

public class UblMappedDataProcessor(IUblGenerator ublGenerator) : IUblMappedDataProcessor
{
    readonly IUblGenerator _ublGenerator = ublGenerator;

    public async Task ProcessMappedData(UblMappingOutcome data, string xmlExportPath)
    {
        if (data == null)
        {
            return;
        }
        
        if (data.Invoice != null)
        {
            var xmlFileInfo = new FileInfo(xmlExportPath);
            // Ensures the parent folder exists before writing; an existing file is overwritten.
            if (!File.Exists(xmlExportPath))
            {
                xmlFileInfo.Directory!.Create();
            }
            
            var xmlContent = await _ublGenerator.GenerateInvoiceXmlContent(data.Invoice);
            await File.WriteAllBytesAsync(xmlExportPath, xmlContent);
        }
    }
}
