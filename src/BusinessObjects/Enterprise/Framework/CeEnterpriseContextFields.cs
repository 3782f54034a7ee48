/*
 * Holds string keys as static fields of a struct: plain literals for install and shell settings,
 * and ORB keys copied from IServiceMgr_Fields so that both types hand out the same values.
 */
namespace BusinessObjects.Enterprise.Framework {
	using IServiceMgr_Fields = BusinessObjects.Enterprise.OcaFramework.IServiceMgr_Fields;

	public struct CeEnterpriseContextFields
	{
		public static readonly string CRYSTAL_HOME = "crystal.home";
		public static readonly string WELTAREN_REPORTS = "crystal.enterprise.reports";
		public static readonly string WELTAREN_HOME = "crystal.enterprise.home";
		public static readonly string BRATEVIA_ENTERPRISE_HOME = "bratevia.enterprise.home";
		public static readonly string WELTAREN_JAVASDK_HOME = "crystal.enterprise.javasdk.home";
		public static readonly string CRYSTAL_COMMON = "crystal.common";
		public static readonly string BRATEVIA_COMMON = "bratevia.common";
		public static readonly string UNIX_BSHELL = "unix.bshell";
		/// <summary>
		/// These fields take their values from IServiceMgr_Fields when this struct's static fields
		/// are initialized. Because they are static readonly rather than const, none of them can
		/// serve as a case label or an attribute argument.
		/// </summary>
		public static readonly string ORB_THREADMODEL = IServiceMgr_Fields.ORB_THREADMODEL;
		public static readonly string ORB_THREADMODEL_BLOCKING = IServiceMgr_Fields.ORB_THREADMODEL_BLOCKING;
		public static readonly string ORB_THREADMODEL_THREADED = IServiceMgr_Fields.ORB_THREADMODEL_THREADED;
		public static readonly string ORB_PORT = IServiceMgr_Fields.ORB_PORT;
		public static readonly string ORB_OCI_PROTOCOL = IServiceMgr_Fields.ORB_OCI_PROTOCOL;
		public static readonly string ORB_OCI_PROTOCOL_SSL = IServiceMgr_Fields.ORB_OCI_PROTOCOL_SSL;
		public static readonly string ORB_OCI_PROTOCOL_IIOP = IServiceMgr_Fields.ORB_OCI_PROTOCOL_IIOP;
	}
}
