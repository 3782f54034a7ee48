namespace BusinessObjects.Enterprise.Lib.Synchronization
{
	/// <summary> LockNotHeldException is a subclass of SynchronizationException.  This exception
	/// is thrown when a lock is requested to be released or upgraded but it's not
	/// held.
	/// 
	/// </summary>
	public class LockNotHeldException:SynchronizationException
	{
		/// <summary> Constructs a LockNotHeldException with a default message.
		/// 
		/// </summary>
        public LockNotHeldException():base(null, null)
		{
		}
	}
}
