// Interface of the client security plug-ins (AbstractSecurityPlugIn).
using System.Collections;
using System.Globalization;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Security.Internal
{
	public interface ISecurityPlugIn
	{
		IProperties ClientParasSeq { set; }
		/// <summary>
		/// startLogin and continueLogin each return an int and write output to a caller's Stream.
		/// continueLogin takes bytes in place of credentials.
		/// </summary>
		int startLogin(string userName, string password, string serverName, System.IO.Stream out_Renamed);
		int continueLogin(byte[] inBuffer, System.IO.Stream outBuffer);
		void freeImpersonationParameters();
		IList getDisplayNames(IList InPtr, CultureInfo lang);
		long getPackageVersion();
		/// <summary>
		/// initPackage and termPackage come with getPackageVersion for the plug-in package.
		/// </summary>
		void initPackage();
		int setImpersonationParasSeq(IList ptr);
		void termPackage();
		bool needParams();
	}
}
