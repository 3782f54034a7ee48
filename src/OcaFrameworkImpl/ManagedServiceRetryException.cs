using System;

namespace BusinessObjects.Enterprise.OcaFramework
{ 
	/* Manual exception at ManagedService that tries to ratelimit our number of attempts to re-acquire a proxy. */
	[Serializable]
	public class ManagedServiceRetryException : System.SystemException
	{
		internal ManagedServiceRetryException()
		{
		}
	}
}
