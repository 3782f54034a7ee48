using System;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	internal class DumbNDC : INDC
	{
		public virtual string get()
		{
			string result = null;
			return result;
		}

		public virtual string pop()
		{
			string result = null;
			return result;
		}

		public virtual void push(String message)
		{
		}

		public virtual void remove()
		{
		}
	}
}
