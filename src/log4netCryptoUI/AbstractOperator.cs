/*
 * Base for parser operators: it keeps a string value and an argument list, and leaves the numeric
 * Type to subclasses. Each instance renders itself as its value followed by its arguments,
 * comma-separated, in parentheses.
 */
using System;
using System.Collections;
namespace BusinessObjects.Enterprise.Lib.Parser
{
	public abstract class AbstractOperator : Operator
	{
		public abstract int Type { get; }
		/// <summary>
		/// Returns the live list rather than a copy, so callers fill or replace argument slots
		/// through it directly.
		/// </summary>
		public virtual System.Collections.IList Arguments
		{
			get
			{
				System.Collections.IList temp_ArrayList;
				temp_ArrayList = m_arguments;
				return temp_ArrayList;
			}
			
		}
		private System.Collections.IList m_arguments;
		private System.String m_value;
		
		protected internal AbstractOperator(System.String value_Renamed)
		{
			m_arguments = new System.Collections.ArrayList();
			m_value = value_Renamed;
		}
		
		/// <summary>
		/// Pre-sizes the list with argNumber null slots so arguments can later be set by index; for
		/// example, 2 gives [null, null], and zero or less leaves the list empty.
		/// </summary>
		protected internal AbstractOperator(System.String value_Renamed, int argNumber)
		{
			m_arguments = new System.Collections.ArrayList();
			
			for (int i = 0; i < argNumber; i++)
				m_arguments.Add(null);
			
			m_value = value_Renamed;
		}
		
		
		public virtual System.String getValue()
		{
			return m_value;
		}
		
		protected internal virtual void  setValue(System.String value_Renamed)
		{
			m_value = value_Renamed;
		}
		
		protected internal virtual void  addAll(System.Collections.IList args)
		{
			throw new System.Exception("no workie");
		}
		
		protected internal virtual void  clearArgs()
		{
			m_arguments.Clear();
		}
		
		/// <summary>
		/// Value "AND" with arguments a and b renders as "AND(a,b)", and with no arguments as
		/// "AND()". Every slot must be non-null here, since each one's ToString is called.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder(m_value);
			buffer.Append("(");
			
			if (m_arguments.Count != 0)
			{
				System.Collections.IEnumerator iterator = m_arguments.GetEnumerator();
				bool hasNext = iterator.MoveNext();
				while (hasNext)
				{
					buffer.Append(iterator.Current.ToString());
					hasNext = iterator.MoveNext();
					if (hasNext)
					{
						buffer.Append(",");
					}
				}
			}
			buffer.Append(")");
			return buffer.ToString();
		}
	}
}
