// Interfaces of the session manager, the enterprise session and the enterprise principal.
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Framework
{
	/// <summary>
	/// Opens sessions in several ways, all returning IEnterpriseSession. It also exposes the
	/// installed auth prog ids and a settable SOCKSURI.
	/// </summary>
	public interface ISessionMgr
	{
		/// <summary>
		/// Takes the credentials, the cmsName to log on to and an auth string.
		/// </summary>
		IEnterpriseSession Logon(string user, string password, string cmsName, string auth);
		IEnterpriseSession LogonWithToken(string token);
		IEnterpriseSession getSession(string serializedSessionString);
		/// <summary>
		/// Returns an IEnterprisePrincipal rather than a session. validMinutes is an int passed
		/// with the credentials.
		/// </summary>
		IEnterprisePrincipal authenticate(string userName, string password, string cmsName, string authentication, int validMinutes);
		/// <summary>
		/// This logon and release both take a System.Security.Principal.IPrincipal, not an
		/// IEnterprisePrincipal.
		/// </summary>
		IEnterpriseSession logon(System.Security.Principal.IPrincipal principal);
		void release(System.Security.Principal.IPrincipal principal);
		string NameFromProgId(string progId);
		string[] InstalledAuthProgIds { get; }
		string SOCKSURI { get; set; }
	}

	public interface IEnterpriseSession
	{
		object GetService(string serviceName);
		/// <summary>
		/// This overload adds the svr string ahead of the service name.
		/// </summary>
		object GetService(string svr, string serviceName);
		string[] GetServiceNames(string svr, int type);
		void Logoff();
		string APSName { get; }
		string CmsName { get; }
		int EnterpriseVersion { get; }
		int APSVersion { get; }
		string[] ClusterMembers { get; }
		string ClusterName { get; }
		string[] ServerNames { get; }
		IProperties SystemInfoProperties { get; }
		BusinessObjects.Enterprise.Security.IUserInfo UserInfo { get; }
		BusinessObjects.Enterprise.Security.ILogonTokenMgr LogonTokenMgr { get; }
		BusinessObjects.Enterprise.Plugin.IPluginMgr PluginManager { get; }
		string SerializedSession { get; }
	}

	public interface IEnterprisePrincipal
	{
		string Token { get; }
		/// <summary>
		/// Session is settable, so the principal's ISecuritySession can be attached after
		/// authenticate.
		/// </summary>
		BusinessObjects.Enterprise.Security.Internal.ISecuritySession Session { get; set; }
		string getName();
	}
}

namespace BusinessObjects.Enterprise.Framework.Internal
{
	/// <summary>
	/// Exposes the same ISecuritySession type that IEnterprisePrincipal carries, from a separate
	/// Internal namespace.
	/// </summary>
	public interface IEnterpriseSessionSecurity
	{
		BusinessObjects.Enterprise.Security.Internal.ISecuritySession SecuritySession { get; }
	}
}
