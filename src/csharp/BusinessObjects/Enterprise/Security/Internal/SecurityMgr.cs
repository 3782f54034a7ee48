/*
 * Turns logon and session requests into calls on SecurityFactory.Factory and keeps no session
 * state of its own. Token logon takes the server name from the token, builds a logon service for
 * that server and hands it the whole token; password logon does the same with a server name given
 * by the caller.
 */
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;

namespace BusinessObjects.Enterprise.Security.Internal
{
	internal class SecurityMgr :ISecurityMgr
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(SecurityMgr).FullName);
		private IServiceMgr m_serviceFactory;
		private PlugInLoader m_loader;

		internal SecurityMgr() 
		{
			m_loader = new PlugInLoader();
			m_serviceFactory = ServiceMgrFactory.ServiceMgr;
		}

		public virtual ISecuritySession LogonWithToken(string token, string socksURI)
		{
			if (LOG.isDebugEnabled()) 
			{
				LOG.debug("logonWithToken()");
			}
			
			// The server name is the text before the first '@', so "srv@abc" gives "srv"; a token
			// with no '@' makes IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
			int i = token.IndexOf('@');
			string aps = token.Substring(0, i);
			if (LOG.isDebugEnabled()) 
			{
				LOG.debug("logonWithToken(): aps=" + aps);
			}
			
			ILogonService ls = SecurityFactory.Factory.makeLogonService(aps);
			return ls.logonWithToken(token);
		}

		public virtual ISecuritySession userLogon(string user, string pwd, string aps, string socksURI, string cluster, string auth)
		{
			if (LOG.isDebugEnabled()) 
			{
				LOG.debug("userLogon(): user=" + user + ",aps=" + aps + ",auth=" + auth+",cluster="+cluster+",socketsURI="+socksURI);
			}

			ILogonService lsvc = SecurityFactory.Factory.makeLogonService(aps);
			
			return lsvc.userLogon(user, pwd, auth);
		}

		public virtual ISecuritySession getSession(string sessionID)
		{
			return SecurityFactory.Factory.makeSecuritySession(sessionID);
		}

		public virtual ISecuritySession getServerSession(string aps, string cluster)
		{
			return SecurityFactory.Factory.makeServerSession(aps, cluster);
		}
	}
}
