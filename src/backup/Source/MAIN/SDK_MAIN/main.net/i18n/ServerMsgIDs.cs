// Resource ids of the server messages (ServerMsgResources) that the InfoStore reports.
namespace BusinessObjects.Enterprise.Internal
{
	/// <summary>
	/// The values are plain int constants, so they are compiled into callers.
	/// </summary>
	public class ServerMsgIDs
	{
		/// <summary>
		/// This id lies outside the scheduling-failure block below.
		/// </summary>
		public const int IDS_ERR_I_COMMIT_NOTALLOWED = 48163;
		/// <summary>
		/// The scheduling-failure ids run consecutively from 33001 to 33007.
		/// </summary>
		public const int IDS_APS_ERR_SCHED_FAIL = 33001;
		public const int IDS_APS_ERR_SCHED_FAIL_JOBSVR = 33002;
		public const int IDS_APS_ERR_SCHED_FAIL_SECURITY = 33003;
		public const int IDS_APS_ERR_SCHED_FAIL_ENDTIME = 33004;
		public const int IDS_APS_ERR_SCHED_FAIL_JOBSVRPLUGIN = 33005;
		public const int IDS_APS_ERR_SCHED_FAIL_COMPONENT = 33006;
		public const int IDS_APS_ERR_SCHED_FAIL_OBJECTPACKAGE = 33007;
	}
}
