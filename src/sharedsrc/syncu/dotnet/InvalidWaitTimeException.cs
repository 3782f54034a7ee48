using System;
namespace BusinessObjects.Enterprise.Lib.Synchronization
{
	/// <summary> InvalidWaitTimeException is a subclass of SynchronizationException.  This
	/// exception is thrown when a lock is requested with an invalid wait time.
	/// 
	/// </summary>
	public class InvalidWaitTimeException:SynchronizationException
	{
		
        public InvalidWaitTimeException(int time):base(new System.String[]{System.Convert.ToString(time)}, null)
		{
		}
		}
}
