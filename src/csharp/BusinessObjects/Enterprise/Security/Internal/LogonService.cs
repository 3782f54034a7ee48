// Logon to a CMS through its "Logon" service (LogonEx3, via _LogonEx3Proxy). The credentials go as the
// UTF-8 text of a WireOb3 bag {SI_NAME, SI_PASSWORD}, the authentication type as object type; the CMS
// answers the logon bag (WireOb3: SI_SESSIONID, SI_FAILOVER_TOKEN, user info) in the string holder.
using System.Text;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Security.Internal
{
	/// <summary>
	/// Both logon paths get a new Logon proxy from the Stub property and make one LogonEx3 call
	/// with CURRENT_VERSION. The server writes its logon bag into a string holder, and makeSession
	/// turns that bag into the session. An oca_abuse from the call is mapped to an SDKException,
	/// while a nonzero return code goes only to the logger's assertion. makeSession builds the
	/// session URI from the APS name and the session id. It builds the token as "aps@failover
	/// token", the form that logonWithToken cuts back to the part after the first '@'.
	/// </summary>
	internal class LogonService : ILogonService
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(LogonService).FullName);
		private static readonly IHelperFactory s_helperFactory = new LogonHelperFactory();
		private string m_aps;

		internal LogonService(string aps)
		{
			m_aps = aps;
		}

		public virtual ISecuritySession userLogon(string user, string pwd, string auth)
		{
			PropertyBag credentials = new PropertyBag();
			credentials.addItem(OcaPropertyIDs.SI_NAME, user, 0);
			credentials.addItem(IDHelper.nameToID("SI_PASSWORD"), pwd, 0); // by name at use: IDHelper.Clear() renumbers run-time ids
			string packed = (string) new WireOb3Packer().pack(credentials, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, true);
			BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfo = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
			try
			{
				int ret = Stub.UserLogonEx3(ISecuritySession_Fields.CURRENT_VERSION, Encoding.UTF8.GetBytes(packed), auth, logonInfo, new SeqOctetHolder());
				LOG.assertLog(ret == 0, "UserLogonEx3 failed");
			}
			catch (oca_abuse e)
			{
				throw SDKException.map(e);
			}
			return makeSession(logonInfo.value_Renamed);
		}

		public virtual ISecuritySession logonWithToken(string token)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfo = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
			try
			{
				// IndexOf gives -1 when the token has no '@', so the whole token is sent;
				// otherwise only the text after the first '@' is sent, e.g. "cms:6400@ABC" sends
				// "ABC".
				int ret = Stub.LogonWithTokenEx3(ISecuritySession_Fields.CURRENT_VERSION, token.Substring(token.IndexOf('@') + 1), logonInfo);
				LOG.assertLog(ret == 0, "LogonWithTokenEx3 failed");
			}
			catch (oca_abuse e)
			{
				throw SDKException.map(e);
			}
			return makeSession(logonInfo.value_Renamed);
		}

		/// <summary>
		/// Each get looks the "Logon" service up anew and wraps it in a new proxy, so every call
		/// below works on its own handler; a framework error during the lookup is raised as an
		/// SDKException.
		/// </summary>
		private LogonEx3Operations Stub
		{
			get
			{
				try
				{
					IManagedService handler = ServiceMgrFactory.ServiceMgr.getManagedService("NO_ID", "Logon",
						new ServerSpec(m_aps, "aps", m_aps), "", "", s_helperFactory);
					return new _LogonEx3Proxy(handler);
				}
				catch (OCAFrameworkException e)
				{
					throw SDKException.map(e);
				}
			}
		}

		private ISecuritySession makeSession(string logonInfo)
		{
			PropertyBag bag = new Properties.Internal.SDKPropertyBag();
			IBagUnpacker unpacker = new WireOb3Unpacker();
			unpacker.initialize(logonInfo);
			bag.unpack(unpacker);
			string aps = new ServerSpec(m_aps, "aps", m_aps).APS;
			string uri = new OcaURI(aps, OcaPropertyIDs.SESSIONID, bag.GetString(OcaPropertyIDs.SESSIONID)).ToString();
			string token = aps + "@" + bag.GetString(OcaPropertyIDs.SI_FAILOVER_TOKEN);
			return SecurityFactory.Factory.makeSecuritySession(aps, uri, token, "", (IProperties) bag);
		}

		/// <summary>
		/// Acts as its own stub helper: makeHelper returns this same instance, narrow turns a CORBA
		/// object into the LogonEx3 stub, and release calls free() on that stub.
		/// </summary>
		private class LogonHelperFactory : AbstractStubHelper, IHelperFactory
		{
			public virtual IStubHelper makeHelper()
			{
				return this;
			}

			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed)
			{
				return LogonEx3Helper.narrow(object_Renamed);
			}

			public override void release(object object_Renamed)
			{
				((LogonEx3Operations) object_Renamed).free();
			}
		}
	}
}
