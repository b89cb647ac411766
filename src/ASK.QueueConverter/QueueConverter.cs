/*
 * Looks up a CRM contact whose first name equals a fixed marker value and returns its contact id
 * as a string. It returns an empty string when nothing matches or the lookup throws.
 */
using System;
using ASK.WebServiceWrapper.CrmSdk;

namespace ASK.QueueConverter
{
	public class QueueConverter
	{
		#region Public Methods

		/// <summary>
		/// Get Case Contact (Guid) from CRM
		/// </summary>
		/// <param name="service">CRM Web Service wrapper.</param>
		/// <returns>Guid of Case Contact.</returns>
		public string GetCaseContactGuid(CrmService service)
		{
			ColumnSet col_contact;
			ConditionExpression condition;
			FilterExpression filter;
			QueryExpression query;
			BusinessEntityCollection result_contact;
			contact retrieved_contact;
			string case_user_contact_guid;
			try
			{
				col_contact = new ColumnSet();
				// Only the id and first name are requested, and only the id is read afterwards.
				col_contact.Attributes = new string[] {"contactid", "firstname"};
				condition = new ConditionExpression();
				condition.AttributeName = "firstname";
				condition.Operator = ConditionOperator.Equal;
				condition.Values = new string[] { "QueueToCase" };
				filter = new FilterExpression();
				filter.FilterOperator = LogicalOperator.And;
				filter.Conditions = new ConditionExpression[] {condition};
				query = new QueryExpression();
				query.EntityName = EntityName.contact.ToString();
				query.ColumnSet = col_contact;
				query.Criteria = filter;
				result_contact = service.RetrieveMultiple(query);
				// The query sets no ordering, so when several contacts match, whichever comes
				// first is used.
				if (result_contact.BusinessEntities.Length > 0)
				{
					retrieved_contact = (contact)result_contact.BusinessEntities[0];
					case_user_contact_guid = retrieved_contact.contactid.Value.ToString();
				}
				else
					case_user_contact_guid = string.Empty;
			}
			catch (Exception)
			{
				// Any exception from building or running the query ends here too, so callers see
				// the same empty string for a failure as for no match.
				case_user_contact_guid = string.Empty;
			}
			return case_user_contact_guid;

		}

		#endregion
	}
}
