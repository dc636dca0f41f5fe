/*
 * Serializes UBL credit note and invoice objects to XML bytes with XmlSerializer. It binds the
 * cec, cbc and cac prefixes to their UBL namespaces, so the output uses those prefixes instead of
 * generated ones. Both methods do their work synchronously and return an already completed task.
 * Any serialization failure is wrapped in UblFileGeneratorException, with a message specific to
 * each method.
 */
using System.Xml.Serialization;
using ExcelInvoicesProcessor.Lib.CustomExceptions;
using ExcelInvoicesProcessor.Lib.Internal;

namespace ExcelInvoicesProcessor.Lib.Infrastructure;

using System;
using System.IO;
using System.Threading.Tasks;

public class UblGenerator : IUblGenerator
{
    private const string CecNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
    private const string CbcNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    private const string CacNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    
    /// <summary>
    /// This method is not part of IUblGenerator, so it can only be called through the concrete
    /// class.
    /// </summary>
    public Task<byte[]> GenerateCreditNoteXmlContent(CreditNoteType invoice)
    {
        try
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("cec", CecNamespace);
            ns.Add("cbc", CbcNamespace);
            ns.Add("cac", CacNamespace);
            
            var serializer = new XmlSerializer(typeof(CreditNoteType));
            using var stream = new MemoryStream();
            serializer.Serialize(stream, invoice, ns);
            stream.Position = 0;
        
            return Task.FromResult(stream.ToArray());
        }
        catch (Exception e)
        {
            throw new UblFileGeneratorException("A aparut o eroare la generarea fisierului CN UBL.", e);
        }
    }

    /// <summary>
    /// The one method IUblGenerator exposes; it follows the same steps as the credit note method,
    /// but for InvoiceType.
    /// </summary>
    public Task<byte[]> GenerateInvoiceXmlContent(InvoiceType invoice)
    {
        try
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("cec", CecNamespace);
            ns.Add("cbc", CbcNamespace);
            ns.Add("cac", CacNamespace);
            
            var serializer = new XmlSerializer(typeof(InvoiceType));
            using var stream = new MemoryStream();
            serializer.Serialize(stream, invoice, ns);
            stream.Position = 0;
        
            return Task.FromResult(stream.ToArray());
        }
        catch (Exception e)
        {
            throw new UblFileGeneratorException("A aparut o eroare la generarea fisierului UBL.", e);
        }
    }
}
