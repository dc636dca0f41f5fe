/*
 * A public exception type with internal constructors, so only this assembly can raise it while
 * callers can still catch it.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

public class ProcessExtractedExcelDataException : Exception
{
    internal ProcessExtractedExcelDataException(string message) 
        : base(message)
    { }
    
    internal ProcessExtractedExcelDataException(string message, Exception innerException) 
        : base(message, innerException)
    { }
}
