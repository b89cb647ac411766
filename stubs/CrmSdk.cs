// Stand-in for the CRM 4.0 web service wrapper: it holds entities in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ASK.WebServiceWrapper.CrmSdk
{
	public enum EntityName { contact }
	public enum ConditionOperator { Equal }
	public enum LogicalOperator { And }
	public class ColumnSet { public string[] Attributes; }
	public class ConditionExpression { public string AttributeName; public ConditionOperator Operator; public object[] Values; }
	public class FilterExpression { public LogicalOperator FilterOperator; public ConditionExpression[] Conditions; }
	public class QueryExpression { public string EntityName; public ColumnSet ColumnSet; public FilterExpression Criteria; }
	public class BusinessEntityCollection { public object[] BusinessEntities; }
	public class contact { public Guid? contactid; public string firstname; }

	public class CrmService : List<object>
	{
		public BusinessEntityCollection RetrieveMultiple(QueryExpression query)
		{
			BusinessEntityCollection result = new BusinessEntityCollection();
			// This stub filters in memory, compares only the first value and ignores the operators
			// and ColumnSet, unlike CRM, which evaluates these on its server.
			result.BusinessEntities = this.Where(entity => entity.GetType().Name == query.EntityName
				&& query.Criteria.Conditions.All(condition => Equals(entity.GetType().GetField(condition.AttributeName).GetValue(entity), condition.Values[0]))).ToArray();
			return result;
		}
	}
}
