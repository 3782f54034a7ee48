/*
 * Holds two shared read-only string constants for other code to use.
 */
namespace BusinessObjects.Enterprise.platform.Internal
{
	public struct ContextConstants
	{
		public static readonly string REPORT_ADD = "ReportAdd";
		public static readonly string SERVICEMGR_LIB_NAME = "ServiceManagerJNI";
	}
}
