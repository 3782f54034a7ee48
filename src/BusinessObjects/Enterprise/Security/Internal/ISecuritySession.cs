// Interface of the security session, from SecuritySession, ServerLogonSession and ServerSession.
using BusinessObjects.Enterprise.OcaFramework;

namespace BusinessObjects.Enterprise.Security.Internal
{
	/// <summary>
	/// Collects the session's server names and versions, the user, rights, caches and tokens.
	/// Logoff ends the session, and isSessionLoggedOff reports whether it has ended.
	/// </summary>
	public interface ISecuritySession
	{
		string APSName { get; }
		int APSVersion { get; }
		string APSVersionString { get; }
		string ClusterName { get; }
		IRights Rights { get; }
		IRightsAdmin RightsAdmin { get; }
		ICacheController SecCache { get; }
		ICacheControllerAdmin SecCacheAdmin { get; }
		ILogonTokenMgr LogonTokenMgr { get; }
		IUserInfo UserInfo { get; }
		string UserUri { get; }
		string LogonToken { get; }
		string SessionToken { get; }
		string SessionID { get; }
		int SDKVersion { get; }
		void Logoff();
		void expire();
		bool isSessionLoggedOff();
		bool isServerLogonSession();
		/// <summary>
		/// Pairs with setSessionFolderID.
		/// </summary>
		int getSessionFolderID();
		void setSessionFolderID(int folderID);
	}

	/// <summary>
	/// CURRENT_VERSION takes its value from IServiceMgr_Fields.CURRENT_VERSION, so the two versions
	/// cannot differ.
	/// </summary>
	public struct ISecuritySession_Fields
	{
		public static readonly int CURRENT_VERSION = IServiceMgr_Fields.CURRENT_VERSION;
	}
}
