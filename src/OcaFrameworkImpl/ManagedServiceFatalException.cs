using System;

namespace BusinessObjects.Enterprise.OcaFramework
{ 
	/* This is what we use for ManagedService when we run into a problem. */
	[Serializable]
	public class ManagedServiceFatalException : System.SystemException
	{ 
		public override string Message
		{
			get
			{
				// Concatenation uses the cause's ToString; a null cause adds nothing to the text.
				return "FatalException occured. The cause was : " + m_cause;
			}
		}
		private System.Exception m_cause;
		
		internal ManagedServiceFatalException(System.Exception cause)
		{
			m_cause = cause;
		}
	}
}
