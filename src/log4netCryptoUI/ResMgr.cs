/*
 * Looks up message strings by id in two resource sets, SDK messages and server messages, both
 * loaded from the same strings assembly on first use. The SDK set is searched first and the server
 * set is the fallback. Assertions are logged if a set fails to load, if both sets give the same
 * text for an id, or if nothing is found.
 */
using System;
using System.Resources;
using BusinessObjects.Enterprise.Internal.Caches;
using BusinessObjects.Enterprise.Lib.Tracing;
namespace BusinessObjects.Enterprise.Lib
{
	public class ResMgr
	{
		/// <summary>
		/// Returns the string for the corresponding Ide. No formatting is done.  
		/// </summary>
		public static System.String GetString(int id)
		{
			// Numeric ids are looked up by their decimal text; for example, 42 becomes "42".
			return GetString(id.ToString());
		}
		
		/// <summary>
		/// Returns the string for the corresponding Ide. No formatting is done.  
		/// </summary>
		public static System.String GetString(System.String id)
		{
			System.Type c = typeof(BusinessObjects.Enterprise.Lib.ResMgr);
			// Locking on the type ensures that concurrent first calls check and create both
			// managers only once.
			lock (c)
			{
				if (_sdkMsgsResMgr == null || _serverMsgsResMgr == null)
				{
					// Just want to prevent one resource from loading
					_sdkMsgsResMgr = new ResourceManager("CrystalDecisions.Enterprise.Strings.sdk.sdkstrings", AssemblyCache.GetAssembly("CrystalDecisions.Enterprise.Strings"));
					_serverMsgsResMgr = new ResourceManager("CrystalDecisions.Enterprise.Strings.stringres.ServerMsgResources", AssemblyCache.GetAssembly("CrystalDecisions.Enterprise.Strings"));
				}
			}
			System.Diagnostics.Debug.Assert(_sdkMsgsResMgr != null && _serverMsgsResMgr != null);
			LOG.assertLog(_sdkMsgsResMgr != null, "Unable to load resource file: " + _sdkMsgsResMgr);
			LOG.assertLog(_serverMsgsResMgr != null, "Unable to load resource file: " + _serverMsgsResMgr);
			System.String mesg = _sdkMsgsResMgr.GetString(id);
			System.String mesg2 = _serverMsgsResMgr.GetString(id);
			// Two null results also compare equal here, so an id found in neither set trips this
			// assertion as well.
			LOG.assertLog(mesg != mesg2, "there should not be any matching strings in client/server string resources");
			System.String message = _sdkMsgsResMgr.GetString(id);
			if (message == null)
				message = _serverMsgsResMgr.GetString(id);
			// Null is returned when neither set has the id, and an empty string is returned as is;
			// both cases are only logged.
			LOG.assertLog(message != null && message != System.String.Empty, "[" + id + "] could not be found in string resources");
			return message;
		}
		
		private static System.Resources.ResourceManager _sdkMsgsResMgr = null;
		private static System.Resources.ResourceManager _serverMsgsResMgr = null;
		
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(ResMgr).FullName);
	}
}
