// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	/// <summary>
	/// Each signature interface joins its Operations interface with the CORBA Object and IDLEntity
	/// interfaces. A reference of this type therefore offers both the IDL operations and CORBA
	/// object behaviour.
	/// </summary>
	internal interface Logon : LogonOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface LogonOperations
	{
		/// <summary>
		/// Parameters named _ob_ah are CORBA holders. The call fills their value to pass data back,
		/// so GetParams returns its properties through the SeqPropertyHolder.
		/// </summary>
		void GetParams(string _ob_a0, SeqPropertyHolder _ob_ah1);
		/// <summary>
		/// UserLogon and ContinueLogon have identical parameter lists. Each takes bytes and a
		/// string in, passes properties and bytes back through holders, and returns an int.
		/// </summary>
		int UserLogon(byte[] _ob_a0, string _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3);
		int ContinueLogon(byte[] _ob_a0, string _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3);
		int LogonWithToken(byte[] _ob_a0, SeqPropertyHolder _ob_ah1);
		void free();
	}
	internal interface LogonEx : LogonExOperations, Logon
	{
	}
	/// <summary>
	/// Inherits every LogonOperations member and adds a token logon that takes the token as a
	/// string rather than bytes.
	/// </summary>
	internal interface LogonExOperations : LogonOperations
	{
		int LogonWithTokenEx(string _ob_a0, SeqPropertyHolder _ob_ah1);
	}
	internal interface LogonEx3 : LogonEx3Operations, LogonEx
	{
	}
	/// <summary>
	/// Each Ex3 operation takes a leading int and passes its output back through a StringHolder
	/// instead of a SeqPropertyHolder. freeEx3 takes that int too.
	/// </summary>
	internal interface LogonEx3Operations : LogonExOperations
	{
		void GetParamsEx3(int _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2);
		int UserLogonEx3(int _ob_a0, byte[] _ob_a1, string _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3, SeqOctetHolder _ob_ah4);
		int ContinueLogonEx3(int _ob_a0, byte[] _ob_a1, string _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3, SeqOctetHolder _ob_ah4);
		int LogonWithTokenEx3(int _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2);
		void freeEx3(int _ob_a0);
	}
	internal interface Session : SessionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Most operations return an int and pass data back through StringHolder, IntHolder or
	/// SeqOctetHolder holders.
	/// </summary>
	internal interface SessionOperations
	{
		int UserLogoff();
		int GetLogonToken(string _ob_a0, int _ob_a1, int _ob_a2, SeqOctetHolder _ob_ah3);
		int GetV7LogonToken(string _ob_a0, SeqOctetHolder _ob_ah1);
		int GetUserInfo(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3);
		int GetPasswordExpiry(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder _ob_ah0);
		int ChangePassword(string _ob_a0, string _ob_a1);
		int AdmGetUserId(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3);
		int AdmGetUserName(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3);
		int GetSecondaryCredential(string _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1);
		int SetSecondaryCredential(string _ob_a0, string _ob_a1);
		/// <summary>
		/// ReleaseToken takes the token as bytes, as GetLogonToken passes it back through
		/// SeqOctetHolder.
		/// </summary>
		int ReleaseToken(byte[] _ob_a0);
		int AdmValidateUser(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2);
		int AdmValidateGroup(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2);
		void free();
	}
	internal interface SessionEx : SessionExOperations, Session
	{
	}
	/// <summary>
	/// The Ex forms move tokens as strings. GetLogonTokenEx fills a StringHolder, and
	/// ReleaseTokenEx takes a string where ReleaseToken takes bytes.
	/// </summary>
	internal interface SessionExOperations : SessionOperations
	{
		int GetLogonTokenEx(string _ob_a0, int _ob_a1, int _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3);
		int ReleaseTokenEx(string _ob_a0);
	}
	internal interface SessionBatch : SessionBatchOperations, SessionEx
	{
	}
	/// <summary>
	/// SessionBatch reaches Process through the Session chain. Batch declares the same Process
	/// separately and adds its own free. Neither interface inherits the other.
	/// </summary>
	internal interface SessionBatchOperations : SessionExOperations
	{
		/// <summary>
		/// Takes an array of input chunks and passes the output back through BatchOutStreamHolder.
		/// </summary>
		void Process(BatchPackage.BatchInChunk[] _ob_a0, BatchPackage.BatchOutStreamHolder _ob_ah1);
	}
	internal interface Batch : BatchOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface BatchOperations
	{
		void Process(BatchPackage.BatchInChunk[] _ob_a0, BatchPackage.BatchOutStreamHolder _ob_ah1);
		void free();
	}
}
