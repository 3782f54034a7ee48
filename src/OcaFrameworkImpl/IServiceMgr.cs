using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.ThirdParty.OMG.CORBA;
using System.Web;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/* This and underlying classes depend on the services provided. If these are pretty constant, then
	* we wouldn't need this interface. */
	internal interface IServiceMgr
	{
		ORB ORB { get; }
		IDirectory BootstrapDirectory { set; }
		IDirectory Directory { set; }
		string SSLCommandLineOptions { get; }
		IManagedService getManagedService(string id, string svc, ServerSpec spec, string uri, string token, IHelperFactory narrower);
		BusinessObjects.ThirdParty.OMG.CORBA.Object getUnmanagedService(string svc, ServerSpec spec, string uri);
		ImplServ.OSCAFactory getOSCAFactory(string uri, ServerSpec spec);
		string[] getServiceNames(ServerSpec spec, string uri, bool adminOnly);
		void expireSession(string uri, ServerSpec spec);
		void logoffSession(string uri, ServerSpec spec);
		string[] getClusterMembers(ServerSpec spec);
		void flushServer(ServerSpec spec);
	}
	
	
	public struct IServiceMgr_Fields
	{
		
		/// <summary>
		/// Desired threading behaviour for orb
		/// </summary>
		public static readonly string ORB_THREADMODEL = "businessobjects.enterprise.orb.threadmodel";
		public static readonly string OLD_ORB_THREADMODEL = "crystal.enterprise.orb.threadmodel";
		public static readonly string ORB_THREADMODEL_BLOCKING = "blocking";
		public static readonly string ORB_THREADMODEL_THREADED = "threaded";
		public static readonly string ORB_THREAD_POOL_SIZE = "businessobjects.enterprise.orb.thread_pool_size";
		
		/// <summary>
		/// Listening port for orb
		/// </summary>
		/// 
		public static readonly string ORB_PORT = "businessobjects.enterprise.orb.port";
		public static readonly string OLD_ORB_PORT = "crystal.enterprise.orb.port";
		
		/// <summary>
		/// Desired OCI Protocol to use
		/// </summary>
		/// 
		public static readonly string ORB_OCI_PROTOCOL = "businessobjects.orb.oci.protocol";
		public static readonly string ORB_OCI_PROTOCOL_SSL = "ssl";
		public static readonly string ORB_OCI_PROTOCOL_IIOP = "iiop";
		
		
		/// <summary>
		/// Current version of framework.
		/// </summary>
		public static readonly int CURRENT_VERSION = 1150;
	}
}
