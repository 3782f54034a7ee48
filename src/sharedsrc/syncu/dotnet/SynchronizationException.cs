using System;
using BusinessObjects.Enterprise.Lib.Exception;
namespace BusinessObjects.Enterprise.Lib.Synchronization
{
	
	/// <summary> SynchronizationException is a subclass of SILibException.  It is the
	/// superclass to all exceptions that can be thrown by the
	/// Synchronization package.
	/// 
	/// </summary>
	public class SynchronizationException:SILibException
	{
		/// <summary> Constructs a SynchronizationException with the specified localized
		/// message and the underlying cause.
		/// </summary>
		/// <param name="message">the localized message preventing the operation from being
		/// completed.
		/// </param>
		/// <param name="cause">the original cause of the exception.
		/// 
		/// </param>
		public SynchronizationException(System.String[] message, System.Exception cause):base(message, cause)
		{
		}
	}
}
