/*
 * Internal exception that always pairs a message with its underlying cause.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

internal class ExcelDataExtractorException : Exception
{
    internal ExcelDataExtractorException(string message, Exception innerException) 
        : base(message, innerException)
    { }
}
