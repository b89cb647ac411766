/*
 * Prints the contact Guid that the converter finds in a one-contact in-memory service.
 */
#:project ../src/ASK.QueueConverter/ASK.QueueConverter.csproj
using ASK.WebServiceWrapper.CrmSdk;

CrmService service = new CrmService { new contact { contactid = Guid.NewGuid(), firstname = "QueueToCase" } };
Console.WriteLine(new ASK.QueueConverter.QueueConverter().GetCaseContactGuid(service));
