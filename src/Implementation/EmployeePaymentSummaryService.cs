/*
 * Holds the service for employee payment summary business objects; it declares nothing beyond the
 * generic base service.
 */
using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.ARLive.PaymentSummaries.API;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.ARLive.PaymentSummaries.Implementation
{
    public class EmployeePaymentSummaryService : BusinessObjectService<IEmployeePaymentSummary>, IEmployeePaymentSummaryService
    {
    }
}
