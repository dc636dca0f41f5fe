/*
 * Carries no message of its own; passing null lets the base Exception supply its default message.
 */
namespace ExcelInvoicesProcessor.Lib.CustomExceptions;

public class AnafWebserviceMaintenanceException : Exception
{
    public AnafWebserviceMaintenanceException()
    { 
    }

    public AnafWebserviceMaintenanceException(Exception innerException) 
        : base(null, innerException)
    { 
    }
    
}
