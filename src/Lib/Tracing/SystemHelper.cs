using System;
using System.Collections.Specialized;
using System.Configuration;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// The process's settings: the application's appSettings, over which the
	/// environment variables of the same names win.
	/// </summary>
	public class SystemHelper
	{
		public static NameValueCollection getProperties()
		{
			NameValueCollection props = new NameValueCollection(ConfigurationManager.AppSettings);
			foreach (System.Collections.DictionaryEntry e in Environment.GetEnvironmentVariables())
			{
				String key = (String) e.Key;
				if (key.IndexOf('.') > 0)
					props[key] = (String) e.Value;
			}
			return props;
		}

		public static String getProperty(String name)
		{
			String value = getProperties()[name];
			if (value == null && name == "user.home")
				value = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			return value;
		}
	}
}
