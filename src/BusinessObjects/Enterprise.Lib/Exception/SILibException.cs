/*
 * A serializable library exception that passes its message-argument array and optional cause
 * straight to AbstractException.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Exception
{
	[Serializable]
	public class SILibException : AbstractException
	{
		public SILibException(String[] message, System.Exception cause) : base(message,cause)
		{
		} // SILibException(String[],Exception)

	} // class SILibException
} // namespace BusinessObjects.Enterprise.Lib.Exception
