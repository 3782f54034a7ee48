using System;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// The nested diagnostic context (CENDC, DumbNDC).
	/// </summary>
	public interface INDC
	{
		string get();
		string pop();
		void push(String message);
		void remove();
	}
}
