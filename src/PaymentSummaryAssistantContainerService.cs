/*
 * Turns a payment summary assistant container into business operations that insert its employee
 * payment summaries, and reports back the session id of the saved summaries. The protected
 * overrides plug into the base container service: BuildBusinessOperationTree fills the operation
 * tree, ValidateContainer and ValidateBusinessOperations accept every container, and
 * MapBusinessEntityToResult reads the first saved summary entity from the scoped dictionary. Only
 * containers whose summaries are all new are handled, and any existing summary raises
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.ARLive.API;
using VALNEVIK.ARLive.API.Container.Services;
using VALNEVIK.ARLive.DatabaseOperationProcessor.LLBLGen;
using VALNEVIK.ARLive.PaymentSummaries.Implementation;
using VALNEVIK.ARLive.Services;
using VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Operations;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Utilities.API;
using VALNEVIK.Huxley.Utilities.Core;

namespace VALNEVIK.ARLive.PaymentSummaries
{
    public class PaymentSummaryAssistantContainerService : ContainerService
        < IPaymentSummaryAssistantContainer
        , IPaymentSummaryAssistantContainerServiceResult
        >, IPaymentSummaryAssistantContainerService
    {
        [Serializable]
        public class PaymentSummaryAssistantContainerServiceResult : IPaymentSummaryAssistantContainerServiceResult
        {
            public PaymentSummaryAssistantContainerServiceResult()
            {
                this.ValidationResults = Enumerable.Empty<IValidationResult>();
            }

            public PaymentSummaryAssistantContainerServiceResult(IEnumerable<IValidationResult> validationResults)
            {
                // Keeps only failures by dropping results whose code is ValidationSuccess, and
                // ToList materialises the filtered sequence once so later enumeration does not
                // re-run the filter.
                this.ValidationResults = validationResults.Where(x => x.Code != ValidationResultCode.ValidationSuccess).ToList();
            }

            public IEnumerable<IValidationResult> ValidationResults { get; set; }
            public Int32 EmployeePaymentSummariesSessionId { get; set; }
            public IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
        }

        protected override Tree<IBusinessOperation> BuildBusinessOperationTree(Tree<IBusinessOperation> businessOperationTree, IPaymentSummaryAssistantContainer container)
        {
            // Add new EmployeePaymentSummaries (New Instance)
            EmployeePaymentSummaryService employeePaymentSummaryService = new EmployeePaymentSummaryService();
            // All is true for an empty collection, so a container with no summaries adds no
            // operations and returns the tree unchanged. A single summary that is not new sends
            // the whole call to the throw.
            if (container.EmployeePaymentSummaries.All(x => x.IsNew))
            {
                foreach (IEmployeePaymentSummary employeePaymentSummary in container.EmployeePaymentSummaries)
                {
                    employeePaymentSummaryService.InsertItem(businessOperationTree, employeePaymentSummary);
                }
            }
            else
            {
                throw new NotSupportedException("Old stack call is required.");
            }

            return businessOperationTree;
        }

        protected override Boolean ValidateContainer(IPaymentSummaryAssistantContainer container)
        {
            return true;
        }

        protected override IPaymentSummaryAssistantContainerServiceResult ValidateBusinessOperations(IScopedDictionary context, IPaymentSummaryAssistantContainer container)
        {
            return new PaymentSummaryAssistantContainerServiceResult();
        }

        protected override IPaymentSummaryAssistantContainerServiceResult MapBusinessEntityToResult(IPaymentSummaryAssistantContainer container, IScopedDictionary scopedDictionary, IExecutionContext executionContext)
        {
            var employeePaymentSummaryEntityFactory = new EmployeePaymentSummaryEntityFactory();
            // First throws InvalidOperationException if the scoped dictionary holds no payment
            // summary entities. With several entities, only the first one's session id is
            // reported.
            EmployeePaymentSummaryEntity employeePaymentSummaryEntity = scopedDictionary.GetBusinessEntities<EmployeePaymentSummaryEntity>(employeePaymentSummaryEntityFactory.ForEntityName).First();

            // The result comes from ARLiveDynamicType rather than the nested class, so only the
            // session id is set here. The validation results and the summary list stay as that
            // instance provides them.
            var result = ARLiveDynamicType<IPaymentSummaryAssistantContainerServiceResult>.NewInstance();
            result.EmployeePaymentSummariesSessionId = employeePaymentSummaryEntity.PaymentSummarySessionId;
            return result;
        }
    }
}
