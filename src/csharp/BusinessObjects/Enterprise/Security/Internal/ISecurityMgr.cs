// Interface of SecurityMgr.
namespace BusinessObjects.Enterprise.Security.Internal
{
	public interface ISecurityMgr
	{
		/// <summary>
		/// Beyond ILogonService.userLogon, this takes aps, socksURI and cluster strings.
		/// </summary>
		ISecuritySession userLogon(string user, string pwd, string aps, string socksURI, string cluster, string auth);
		ISecuritySession LogonWithToken(string token, string socksURI);
		/// <summary>
		/// Returns a session from a session ID string without a fresh logon.
		/// </summary>
		ISecuritySession getSession(string sessionID);
		ISecuritySession getServerSession(string aps, string cluster);
	}
}
