// The host's part: saves a new payment summary for each session id given and prints the session id saved.
#:project ../src/PaymentSummaries.csproj
#:property PublishAot=false
using System;
using System.Linq;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.ARLive.PaymentSummaries;
using VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;

IPaymentSummaryAssistantContainer container = ARLiveDynamicType<IPaymentSummaryAssistantContainer>.NewInstance();
container.EmployeePaymentSummaries = args.Select(x => new EmployeePaymentSummaryEntity { PaymentSummarySessionId = Int32.Parse(x) }).ToList();
IPaymentSummaryAssistantContainerService service = new PaymentSummaryAssistantContainerService();
Console.WriteLine(service.Execute(container).EmployeePaymentSummariesSessionId);
