/*
 * Internal exception that carries a message only, with no wrapped cause.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

internal class UblDataMapperException : Exception
{
    public UblDataMapperException(string message) 
        : base(message)
    { }
}
