// Interfaces of UserInfo and LogonTokenMgr.
using System;
using System.Globalization;

namespace BusinessObjects.Enterprise.Security
{
	/// <summary>
	/// Gives the user's identity, profile strings, secondary credentials, locale and time zone.
	/// Locale and time zone use get and set method pairs instead of properties.
	/// </summary>
	public interface IUserInfo
	{
		string AuthenMethod { get; }
		string UserDesc { get; }
		int UserId { get; }
		string UserName { get; }
		long PasswordExpiry { get; }
		void SetPassword(string oldPassword, string newPassword);
		string GetProfileString(string name);
		void SetProfileString(string name, string value);
		string GetSecondaryCredential(string name);
		void SetSecondaryCredential(string name, string value);
		/// <summary>
		/// Pairs with setUserDefaultLocale.
		/// </summary>
		bool isUserDefaultLocale();
		void setUserDefaultLocale();
		CultureInfo getLocale();
		void setLocale(CultureInfo value);
		TimeZone getTimeZone();
		void setTimeZone(TimeZone value);
		int getPersonalObjectID(string kind);
	}

	/// <summary>
	/// LogonTokenMgr implements this. Its created tokens read "APS@token", the WCA form adds a
	/// suffix, and ReleaseToken sends only the part after the first '@'.
	/// </summary>
	public interface ILogonTokenMgr
	{
		string CreateLogonToken(string clientComputerName, int validMinutes, int validNumOfLogons);
		string CreateWCAToken(string clientComputerName, int validMinutes, int validNumOfLogons);
		void ReleaseToken(string token);
		string DefaultToken { get; }
	}
}
