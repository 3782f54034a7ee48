// Logon tokens of a session, over the SessionEx token operations; a token reads "cms@<server token>".
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;

namespace BusinessObjects.Enterprise.Security.Internal
{
	internal class LogonTokenMgr : ILogonTokenMgr
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(LogonTokenMgr).FullName);
		/// <summary>
		/// Supplies the APS name and the session's own token, and carries the calls of the proxy
		/// built over it.
		/// </summary>
		private IManagedService m_handler;
		private SessionExOperations m_sessionStub;

		internal LogonTokenMgr(IManagedService handler)
		{
			m_handler = handler;
			// The proxy is built once, and every token call goes through it.
			m_sessionStub = new _SessionExProxy(m_handler);
		}

		public virtual string CreateLogonToken(string clientComputerName, int validMinutes, int validNumOfLogons)
		{
			try
			{
				BusinessObjects.ThirdParty.OMG.CORBA.StringHolder holder = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
				int ret = m_sessionStub.GetLogonTokenEx(clientComputerName, validMinutes, validNumOfLogons, holder);
				// A nonzero result is only logged. The token in the holder is still returned.
				LOG.assertLog(ret == 0, "GetLogonTokenEx failed");
				// For APS name A and server token T, the result is "A@T".
				return m_handler.APS + "@" + holder.value_Renamed;
			}
			catch (oca_abuse e)
			{
				// oca_abuse from the proxy is rethrown as an SDKException.
				throw SDKException.map(e);
			}
		}

		/// <summary>A token that logs on again into this session (suffix SecuritySession.SESSION_TOKEN_ID).</summary>
		public virtual string CreateWCAToken(string clientComputerName, int validMinutes, int validNumOfLogons)
		{
			// Builds on CreateLogonToken, so the result reads "A@T" followed by the suffix.
			return CreateLogonToken(clientComputerName, validMinutes, validNumOfLogons) + SecuritySession.SESSION_TOKEN_ID;
		}

		public virtual void ReleaseToken(string token)
		{
			try
			{
				// Example: "A@T" sends "T". A token without '@' gives IndexOf -1, so Substring(0)
				// sends the whole token.
				int ret = m_sessionStub.ReleaseTokenEx(token.Substring(token.IndexOf('@') + 1));
				LOG.assertLog(ret == 0, "ReleaseTokenEx failed");
			}
			catch (oca_abuse e)
			{
				throw SDKException.map(e);
			}
		}

		/// <summary>The session's own logon token.</summary>
		public virtual string DefaultToken
		{
			// Returns the handler's token as it is, without the "APS@" prefix that
			// CreateLogonToken adds.
			get { return m_handler.Token; }
		}
	}
}
