using System;
using System.Collections;

namespace BusinessObjects.Enterprise.Lib.Parser
{
	/// <summary>
	/// A node of a parsed query expression (AbstractOperator).
	/// </summary>
	public interface Operator
	{
	}

	/// <summary>
	/// A function call of a parsed query expression.
	/// </summary>
	public interface FunctionCall : Operator
	{
		String getValue();
		IList Arguments { get; }
	}

	/// <summary>
	/// A comparison of a parsed query expression.
	/// </summary>
	public interface RelationalOperator : Operator
	{
		String getValue();
		Object LeftArgument { get; }
		Object RightArgument { get; }
	}
}
