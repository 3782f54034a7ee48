/*
 * Context stack that keeps nothing: get and pop return null, and push and remove are ignored.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	internal class DumbNDC : INDC
	{
		public virtual string get()
		{
			return null;
		}

		public virtual string pop()
		{
			return null;
		}

		public virtual void push(String message)
		{
		}

		public virtual void remove()
		{
		}
	}
}
