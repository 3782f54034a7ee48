// Interface of LogonService.
namespace BusinessObjects.Enterprise.Security.Internal
{
	public interface ILogonService
	{
		/// <summary>
		/// Both methods return an ISecuritySession. userLogon takes an auth string beside the
		/// credentials.
		/// </summary>
		ISecuritySession userLogon(string user, string pwd, string auth);
		ISecuritySession logonWithToken(string token);
	}
}
