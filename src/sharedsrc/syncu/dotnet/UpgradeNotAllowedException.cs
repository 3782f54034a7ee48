namespace BusinessObjects.Enterprise.Lib.Synchronization
{
	/// <summary> UpgradeNotAllowedException is a subclass of SynchronizationException.  This exception
	/// is thrown when a lock is requested to be upgraded while another thread is waiting
	/// for an upgrade.
	/// 
	/// </summary>
	public class UpgradeNotAllowedException:SynchronizationException
	{
		/// <summary> Constructs an UpgradeNotAllowedException with a default message.
		/// 
		/// </summary>
        public UpgradeNotAllowedException():base(null, null)
		{
		}
	}
}
