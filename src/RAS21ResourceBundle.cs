using System;
using System.Globalization;
using System.Resources;
using System.Threading;


namespace BusinessObjects.Enterprise.Ras21 
{
	/// <summary> 
	/// Allow any resource ids to be looked up using the message catalog ressources.
	/// Look in the RAS21Resources.resources for the resources
	/// </summary>
	
	public class RAS21ResourceBundle 
	{
		/// <summary>
		/// Each id's value equals its own name, because the value is the key looked up in the
		/// resource catalog.
		/// </summary>
		internal static readonly String ERR_URL_INVL_ARG = "ERR_URL_INVL_ARG";
        internal static readonly String ERR_INTERNAL = "ERR_INTERNAL";
		internal static readonly String ERR_FAILED_REQUEST = "ERR_FAILED_REQUEST";
		internal static readonly String ERR_READ_DOCUMENT_FAILURE = "ERR_READ_DOCUMENT_FAILURE";
		internal static readonly String ERR_COMM_FAILURE = "ERR_COMM_FAILURE";
		
		/// <summary>
		/// Retrieves a resource from the specified locale with the
		/// resource name specified.
		/// 
		/// The locale is defaulted to the current thread's culture.
		/// </summary>
		internal static String getString(String id, CultureInfo locale)
		{
			// A null locale falls back to the thread's CurrentCulture, not its CurrentUICulture.
			if (locale == null)
			{
				locale = Thread.CurrentThread.CurrentCulture;
			}

			string resourceBase = "RAS21Resources"; // app base name
			// The "." directory is resolved against the process working directory, and a new
			// manager is built on every call.
			ResourceManager manager =
				ResourceManager.CreateFileBasedResourceManager(resourceBase, ".", null);

			String retValue = "";
			// Only a missing resource file is turned into placeholder text. An id absent from an
			// existing file makes GetString return null, and that null goes back to the caller.
			try
			{
				retValue = manager.GetString(id, locale);
			}
			catch (MissingManifestResourceException mr)
			{
				retValue = "Could not retrieve resource: " + id;
			}

			return retValue;
		}

		/// <summary>
		/// This sub substitutes a resource loaded from the Ras21Resources resource catalog
		/// with Strings from the parameter vector, arguments.
		/// </summary>
		/// <param name="id"> name of specified resource
		/// </param>
		/// <param name="locale"> the locale to look the resource up in
		/// </param>
		/// <param name="substitutionStrings"> arguments that you would like to
		/// substitute into the retrieved resources.
		/// </param>
		/// <returns> String resource with message arguments substituted
		/// </returns>
		internal static String getString(String id, CultureInfo locale, String[] substitutionStrings)
		{
            string tempStr = RAS21ResourceBundle.getString(id, locale);

			// A string[] binds directly to String.Format's object[] parameter, so "{0} of {1}"
			// with {"a","b"} gives "a of b". A null array skips formatting, so braces are returned
			// unchanged.
			if (substitutionStrings != null)
			{
				tempStr = String.Format(tempStr, substitutionStrings);
			}

			return tempStr;
		}

		internal static String getString(String id, CultureInfo locale, String arg1)
		{
			String[] strs = new String[1];
			strs[0] = arg1;

			return getString(id, locale, strs);
		}

		internal static String getString(String id, CultureInfo locale, String arg1, String arg2)
		{
			String[] strs = new String[2];
			strs[0] = arg1; strs[1] = arg2;

			return getString(id, locale, strs);
		}

		internal static String getString(String id, CultureInfo locale, String arg1, String arg2, String arg3)
		{
			String[] strs = new String[3];
			strs[0] = arg1; 
			strs[1] = arg2;
			strs[2] = arg3;

			return getString(id, locale, strs);
		}

	}
}
