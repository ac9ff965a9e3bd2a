/*
 * Defines the contract for the payment summary assistant: a container carries employee payment
 * summaries into Execute, and the result returns a session id and summaries alongside the
 * validation results that every container service result exposes.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.ARLive.API.Container.Services;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive
{
    public interface IPaymentSummaryAssistantContainer
    {
        IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
    }

    public interface IPaymentSummaryAssistantContainerServiceResult : IContainerServiceResult
    {
        Int32 EmployeePaymentSummariesSessionId { get; set; }
        IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
    }

    public interface IPaymentSummaryAssistantContainerService
    {
        IPaymentSummaryAssistantContainerServiceResult Execute(IPaymentSummaryAssistantContainer container);
    }
}
