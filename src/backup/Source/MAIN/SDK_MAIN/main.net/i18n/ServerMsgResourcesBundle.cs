using System;
using System.Text;
using System.Resources;
using System.Diagnostics;
using System.Globalization;

using BusinessObjects.Enterprise.Lib;

namespace BusinessObjects.Enterprise.Internal
{
	/// <summary> A ServerMsgResourcesBundle class.
	/// 
	/// This class serves as a proxy for retrieval of strings.  Provides BW
	/// compatibility, getBundle, getString.
	/// Lightweight enough to be used by RAS, Help, and SI.
	/// </summary>
	public class ServerMsgResourcesBundle
	{
		public static String BaseName
		{
			get
			{
				return RESOURCE_ID;
			}
		}
		
		/// <summary>
		/// The locale is ignored; lookup always uses the default culture.
		/// </summary>
		public static String GetString(String id, CultureInfo locale)
		{
			return GetString(id);
		}

		// use default culture
		public static String GetString(String id)
		{
			try
			{
				return ResMgr.GetString(id);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}
		
		public static String GetMissingResourcePattern(CultureInfo locale)
		{
			Trace.Fail("borken");
			return "";
		}
		#region Constants

		// formerly at main/r11.5.3/ResourceBundleNames.java
		private const String RESOURCE_ID = "com/crystaldecisions/sdk/exception/internal/ServerMsgResources";
		private const String RESOURCES = "com/crystaldecisions/sdk/exception/SdkServerExceptionResources";

		#endregion
	}
}
