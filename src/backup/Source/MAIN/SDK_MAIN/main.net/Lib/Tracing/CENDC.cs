using System;
using log4net;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// Nested diagnostic context that delegates to log4net.
	/// </summary>
	internal class CENDC : INDC
	{
		/// <summary>
		/// Returns the stack depth as text, for example "2" after two pushes, not the top message.
		/// </summary>
		public virtual string get()
		{
			return log4net.NDC.Depth.ToString();
		}

		public virtual string pop()
		{
			return log4net.NDC.Pop();
		}

		public virtual void push(String message)
		{
			log4net.NDC.Push(message);
		}

		public virtual void remove()
		{
			log4net.NDC.Remove();
		}
	}
}
