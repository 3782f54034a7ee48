/*
 * Holds integer codes from 1 to 8 for info object event types: prepare stages for copy, commit,
 * schedule, delete and send-to, and after-stages for commit, delete and send-to.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	internal struct IInfoObjectEvent_CeEventType
	{
		/// <summary>
		/// These are static readonly fields rather than const, so they cannot serve as switch case
		/// labels.
		/// </summary>
		public static readonly int PREPARE_COPY = 1;
		public static readonly int PREPARE_COMMIT = 2;
		public static readonly int PREPARE_SCHEDULE = 3;
		public static readonly int PREPARE_DELETE = 4;
		public static readonly int AFTER_COMMIT = 5;
		public static readonly int AFTER_DELETE = 6;
		public static readonly int PREPARE_SEND_TO = 7;
		public static readonly int AFTER_SENDTO = 8;
	}
}
