using System;

namespace BusinessObjects.CELIB.Conversion
{	
	/// <summary>
	/// Converts Time Zone to internal ids
	/// and vice versa
	/// </summary>
	public class TimeZoneConversion
	{
		#region Public methods

		/// <summary>
		/// String array containing possible Time Zone Strings, equivalent to Java ids
		/// </summary>
		internal static string[] s_timezones = 
			{
		    "GMT",
		    "GMT",			// abbrev = GMT, id = "Africa/Casablanca"
		    "Europe/Berlin",
		    "Europe/Warsaw",
		    "Europe/Paris",
		    "Europe/Prague",
		    "Africa/Tunis",
		    "Africa/Ndjamena",
		    "Europe/Helsinki",
		    "Africa/Cairo",
		    "Africa/Johannesburg",
		    "Europe/Sofia",
		    "Asia/Jerusalem",	// Standard Time (Israel) == Asia/Jerusalem
		    "Asia/Damascus",
		    "Asia/Riyadh",
		    "Europe/Moscow",
		    "Africa/Nairobi",
		    "Asia/Tehran",
		    "Asia/Baghdad",
		    "Asia/Tbilisi",
		    "Asia/Kabul",
		    "Asia/Yekaterinburg",
		    "Asia/Karachi",
		    "Asia/Calcutta",
		    "Asia/Katmandu",
		    "Asia/Dacca",
		    "Asia/Dacca",	
		    "Asia/Colombo",
		    "Asia/Rangoon",
		    "Asia/Bangkok",
		    "Asia/Ulaanbaatar",	
		    "Asia/Shanghai",
		    "Asia/Tokyo",
		    "Asia/Singapore",
		    "Australia/Perth",	
		    "Asia/Taipei",
		    "Asia/Tokyo",
		    "Asia/Seoul",
		    "Asia/Yakutsk",
		    "Australia/Adelaide",  // Central Australia Standard Time
		    "Australia/Darwin",
		    "Australia/Sydney",
		    "Australia/Brisbane",
		    "Pacific/Guam",
		    "Australia/Sydney",  // Australian Eastern Standard Time
		    "Asia/Vladivostok",
		    "Asia/Magadan",
		    "Pacific/Auckland",
		    "Pacific/Fiji",
		    "Pacific/Tongatapu",
		    "Atlantic/Cape_Verde",
		    "Atlantic/Azores",
		    "Atlantic/South_Georgia",  // GMT - 2 no DST
		    "GMT-3",				// GMT - 3 no DST
		    "America/Buenos_Aires",
		    "America/Buenos_Aires",
		    "America/St_Johns",
		    "America/Lima",
		    "America/Caracas",
		    "America/Halifax",
		    "America/New_York",	// US Eastern Time Zone == America/New_York
		    "America/Montreal",
		    "America/Lima",		// US Indiana colonos don't observe Daylights savings - use Lima as equivalent
		    "America/Winnipeg",
		    "America/Mexico_City",
		    "America/Chicago",		// US Central Time Zone == America/Chicago
		    "America/Chicago",
		    "America/Edmonton",
		    "America/Phoenix",		// US Arizona colonos don't observe Daylights savings - use Phoenix as equivalent
		    "America/Los_Angeles",	// US Pacific Time Zone == America/Los_Angeles
		    "America/Anchorage",
		    "Pacific/Honolulu",
		    "Pacific/Apia",
		    "GMT-12"
			};

		/// <summary>
		/// gets equivalent ID for java.util.TimeZone
		/// </summary>
		/// <param name="timezone">TimeZone object </param>
		/// <returns>ID equivalent to the object passed in</returns>
		public static int convertToID(TimeZone timezone)
		{
			if (TimeZone.CurrentTimeZone.Equals(timezone)) 
			{
				return 0;
			}
			for (int i=0; i<s_timezones.Length; i++) 
			{
				string id = s_timezones[i];
			}
			return 0;
		}

		/// <summary>
		/// Gets equivalent java.util.TimeZone object for the ID passed in
		/// </summary>
		/// <param name="id">id to be converted into TimeZone object</param>
		/// <returns>TimeZone object for the ID passed in</returns>
		public static TimeZone convertToTimeZone(int id)
		{
			if ( id == 0 ) 
			{
				return TimeZone.CurrentTimeZone;
			}
			int rawOffsetMinutes = (id - ID_BASE) / 2;
			return null;
		}

		public const int ID_BASE = 46000;

		/// <summary>
		/// TimeZoneConversion constructor
		/// </summary>
		public TimeZoneConversion()
		{
		}

		#endregion
	}
}
