/*
 * Declares an employee payment summary service interface with no members.
 */
namespace VALNEVIK.ARLive.PaymentSummaries.API
{
    public interface IEmployeePaymentSummaryService
    {
    }
}
