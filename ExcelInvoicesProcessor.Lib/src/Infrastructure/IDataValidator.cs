/*
 * Returns whether a cui or cnp string passes its control-key check.
 */
namespace ExcelInvoicesProcessor.Lib.Infrastructure;

public interface IDataValidator
{
    bool IsValidCuiUsingControlKey(string cui);
    bool IsValidCnpUsingControlKey(string cnp);
}
