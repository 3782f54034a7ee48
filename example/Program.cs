// The start: a caller's program. Logs on to the CMS named on its command line, runs one query,
// prints each object's id, name and kind, and logs off.
// Usage: Example.exe cms user password authentication ["SELECT ..."]
using System;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;

/// <summary>
/// Command-line program: logs on to one CMS, runs a single query, prints each object and always
/// logs off.
/// </summary>
public static class Example
{
	public const string DEFAULT_QUERY = "SELECT SI_ID, SI_NAME, SI_KIND FROM CI_INFOOBJECTS, CI_SYSTEMOBJECTS WHERE SI_PARENTID = 4 ORDER BY SI_ID";

	/// <summary>
	/// Exit codes: 2 for too few arguments, 1 for an SDKException, 0 on success. Other exceptions
	/// are not caught.
	/// </summary>
	public static int Main(string[] args)
	{
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: Example cms user password authentication [query]");
			return 2;
		}
		try
		{
			// Logon takes user, password, cms, auth, so the command-line order cms, user,
			// password, auth is remapped here.
			IEnterpriseSession session = Factory.GetSessionMgr().Logon(args[1], args[2], args[0], args[3]);
			try
			{
				IInfoStore infoStore = (IInfoStore) session.GetService("InfoStore");
				foreach (IInfoObject o in infoStore.Query(args.Length > 4 ? args[4] : DEFAULT_QUERY))
					Console.WriteLine(o.ID + "\t" + o.Title + "\t" + o.Kind);
			}
			finally
			{
				// In finally so the session is logged off even when the query or the printing
				// throws.
				session.Logoff();
			}
			return 0;
		}
		catch (BusinessObjects.Enterprise.Exception.SDKException e)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}
	}
}
