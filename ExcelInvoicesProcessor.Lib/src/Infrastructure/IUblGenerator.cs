/*
 * Asynchronously produces an InvoiceType's XML content as bytes.
 */
using ExcelInvoicesProcessor.Lib.Internal;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System.Threading.Tasks;

public interface IUblGenerator
{
    Task<byte[]> GenerateInvoiceXmlContent(InvoiceType invoice);
}
