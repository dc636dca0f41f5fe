/*
 * An exception carrying a message and, optionally, the exception that caused it.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

public class AnafCompanyInformationQueryException : Exception
{
    public AnafCompanyInformationQueryException(string message) : base(message)
    { }

    public AnafCompanyInformationQueryException(string message, Exception innerException) : base(message, innerException)
    { }
}
