/*
 * Runs the payment summary service end to end against the in-memory platform and checks its three
 * outcomes in one test. The helper wraps the given entities in a dictionary-backed container,
 * calls Execute and returns the result, so each assertion states only its input and its expected
 * session id or exception.
 */
using System;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using Xunit;

namespace VALNEVIK.ARLive.PaymentSummaries.Tests
{
    public class PaymentSummaryAssistantContainerServiceTests
    {
        private static IPaymentSummaryAssistantContainerServiceResult Execute(params EmployeePaymentSummaryEntity[] employeePaymentSummaries)
        {
            IPaymentSummaryAssistantContainer container = ARLiveDynamicType<IPaymentSummaryAssistantContainer>.NewInstance();
            container.EmployeePaymentSummaries = employeePaymentSummaries;
            IPaymentSummaryAssistantContainerService service = new PaymentSummaryAssistantContainerService();
            return service.Execute(container);
        }

        [Fact]
        public void ExecuteSavesNewSummariesAndRefusesOldOrNone()
        {
            Assert.Equal(7, Execute(new EmployeePaymentSummaryEntity { PaymentSummarySessionId = 7 }, new EmployeePaymentSummaryEntity { PaymentSummarySessionId = 9 }).EmployeePaymentSummariesSessionId);
            // One summary with IsNew false is enough to make the call throw, even beside a new
            // one.
            Assert.Throws<NotSupportedException>(() => Execute(new EmployeePaymentSummaryEntity(), new EmployeePaymentSummaryEntity { IsNew = false }));
            // With no arguments, params passes an empty array rather than null, so this covers the
            // empty-list case.
            Assert.Throws<InvalidOperationException>(() => Execute());
        }
    }
}
