/*
 * Internal exception that UblGenerator uses to wrap any serialization failure.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

internal class UblFileGeneratorException : Exception
{
    public UblFileGeneratorException(string message, Exception innerException) 
        : base(message, innerException)
    { }
}
