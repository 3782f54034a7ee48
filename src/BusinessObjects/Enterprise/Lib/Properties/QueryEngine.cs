using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Parser;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	class QueryEngine
	{
		private const string FUNC_PROPERTY_LIST_CONTAINS = "propertyListContains";

		public static void execute(QBSet.Query query, Operator op)
		{

		}
		private static void runFunctionCall(QBSet.Query query, FunctionCall op)
		{
			if (op.getValue().ToUpper().Equals(FUNC_PROPERTY_LIST_CONTAINS.ToUpper()))
			{
				IList arguments = op.Arguments;
				if (arguments.Count == 2)
				{
					string name = (string) arguments[0];
					Object value = arguments[1];

					// NOTE: this logic could change *if* custom properties are supported
					// at the propertyListContains level
					int id = IDHelper.nameToID(name);
				}
				
			}
		}

		private static void runRelationOp(QBSet.Query query, RelationalOperator rlop)
		{
			// Only implement this for now
			if(rlop.getValue().Equals("="))
			{
				string name = (string) rlop.LeftArgument;
				Object value = rlop.RightArgument;

				// NOTE: still doesn't support custom properties
				int id = IDHelper.nameToID(name);
			}
		}
	}
}
