/*
 * Checks GetCaseContactGuid against in-memory services with a matching contact, with no match, and
 * with a null service.
 */
using System;
using ASK.WebServiceWrapper.CrmSdk;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace ASK.QueueConverter
{
	[TestClass]
	public class QueueConverterTests
	{
		[TestMethod]
		public void GetCaseContactGuid()
		{
			Guid id = Guid.NewGuid();
			// It has no contactid and another first name, so it must not be picked.
			contact other = new contact { firstname = "Other" };
			QueueConverter converter = new QueueConverter();
			Assert.AreEqual(id.ToString(), converter.GetCaseContactGuid(new CrmService { other, new contact { contactid = id, firstname = "QueueToCase" } }));
			Assert.AreEqual(string.Empty, converter.GetCaseContactGuid(new CrmService { other }));
			// A null service gives an empty string, not an exception.
			Assert.AreEqual(string.Empty, converter.GetCaseContactGuid(null));
		}
	}
}
