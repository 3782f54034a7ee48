/*
 * A single, lazily created factory instance hands out new security objects: security managers,
 * logon services, client and server sessions, cache controllers, logon token managers and user
 * info. Callers reach it through Factory, and every make method returns a newly constructed object
 * except the session-ID overload, which delegates to SecuritySession.makeSession.
 */
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Properties;


namespace BusinessObjects.Enterprise.Security.Internal
{
	public class SecurityFactory
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(SecurityFactory).FullName);

		static private SecurityFactory singleton;
		static private object lock_Renamed = new object();

		public static SecurityFactory Factory
		{
			get 
			{
				// Holding the lock for both the null check and the assignment stops two first
				// callers from each building an instance.
				lock (lock_Renamed)
				{
					if (singleton == null)
						singleton = new SecurityFactory();
					return singleton;
				}
			}
		}

		public virtual ISecurityMgr makeSecurityMgr()
		{				
			return new SecurityMgr();
		}

		public virtual ILogonService makeLogonService(string aps)
		{
			// The guard skips building the concatenated message when debug output is off.
			if(LOG.isDebugEnabled())
				LOG.debug("makeLogonService(): aps=" + aps);
			
			return new LogonService(aps);
		}

		/// <summary>
		/// This overload is not virtual, so a subclass cannot replace it.
		/// </summary>
		public ISecuritySession makeSecuritySession(string aps, string uri, string token, string cluster)
		{
			return new SecuritySession(aps, uri, token, cluster);
		}

		public virtual ISecuritySession makeSecuritySession(string aps, string uri, string token, string cluster, IProperties loginInfo)
		{
			return new SecuritySession(aps, uri, token, cluster,  loginInfo);
		}

		/// <summary>
		/// Builds a session from an existing ID through a static helper, not a constructor.
		/// </summary>
		public virtual ISecuritySession makeSecuritySession(string sessionID)
		{
			return SecuritySession.makeSession(sessionID);
		}

		public virtual ISecuritySession makeServerSession(string aps, string cluster)
		{
			return new ServerSession(aps, cluster);
		}

		public virtual ISecuritySession makeServerLogonSession(string aps, string uri, string token, string cluster, IProperties loginInfoBag)
		{
			return new ServerLogonSession(aps, uri, token, cluster, loginInfoBag);
		}
		
		internal ICacheController makeCacheController(IManagedService handler)
		{
			return new CacheController(handler);
		}

		internal ILogonTokenMgr makeLogonTokenMgr(IManagedService handler)
		{
			return new LogonTokenMgr(handler);
		}

		virtual internal IUserInfo makeUserInfo(IManagedService handler, IProperties loginInfoBag)
		{
			return new UserInfo(handler, loginInfoBag);
		}
	}
}
