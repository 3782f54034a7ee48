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
			for (int i=1; i<s_timezones.Length; i++) 
			{
				string id = s_timezones[i];
				if (timezone is Zone && id == ((Zone) timezone).m_zone.Id)
					return i;
			}
			int year = DateTime.Now.Year;	// the raw offset: the offset outside daylight time, on either side of the equator
			long raw = Math.Min(timezone.GetUtcOffset(new DateTime(year, 1, 1)).Ticks, timezone.GetUtcOffset(new DateTime(year, 7, 1)).Ticks);
			return ID_BASE + 2 * (int) (raw / TimeSpan.TicksPerMinute);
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
			if (id < s_timezones.Length && !s_timezones[id].StartsWith("GMT-"))
				return new Zone(TimeZoneInfo.FindSystemTimeZoneById(s_timezones[id]));
			int rawOffsetMinutes = (id - ID_BASE) / 2;
			if (id < s_timezones.Length)	// GMT-3, GMT-12: Java's ids of a raw offset in hours
				rawOffsetMinutes = 60 * int.Parse(s_timezones[id].Substring(3));
			string name = id < s_timezones.Length ? s_timezones[id] : "GMT" + (rawOffsetMinutes < 0 ? "-" : "+") + TimeSpan.FromMinutes(Math.Abs(rawOffsetMinutes)).ToString(@"hh\:mm");
			return new Zone(TimeZoneInfo.CreateCustomTimeZone(name, TimeSpan.FromMinutes(rawOffsetMinutes), name, name));
		}

		/// <summary>
		/// A System.TimeZone over a TimeZoneInfo (System.TimeZone has no public way to make one)
		/// </summary>
		private class Zone : TimeZone
		{
			internal readonly TimeZoneInfo m_zone;

			internal Zone(TimeZoneInfo zone)
			{
				m_zone = zone;
			}

			public override string StandardName { get { return m_zone.StandardName; } }

			public override string DaylightName { get { return m_zone.DaylightName; } }

			public override TimeSpan GetUtcOffset(DateTime time)
			{
				return m_zone.GetUtcOffset(time);
			}

			public override System.Globalization.DaylightTime GetDaylightChanges(int year)
			{
				// the UTC instants daylight time starts and ends: by the day, then by the quarter hour on a day that changes
				DateTime start = DateTime.MinValue, end = DateTime.MinValue;
				for (DateTime u = new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Utc); u.Year == year; u = u.AddMinutes(m_zone.IsDaylightSavingTime(u) == m_zone.IsDaylightSavingTime(u.AddDays(1)) ? 1440 : 15))
					if (m_zone.IsDaylightSavingTime(u) != m_zone.IsDaylightSavingTime(u.AddMinutes(-15)))
						if (m_zone.IsDaylightSavingTime(u)) start = u; else end = u;
				if (start == DateTime.MinValue || end == DateTime.MinValue)
					return new System.Globalization.DaylightTime(DateTime.MinValue, DateTime.MinValue, TimeSpan.Zero);
				TimeSpan delta = m_zone.GetUtcOffset(start) - m_zone.BaseUtcOffset;
				return new System.Globalization.DaylightTime(new DateTime(start.Ticks) + m_zone.BaseUtcOffset, new DateTime(end.Ticks) + m_zone.BaseUtcOffset + delta, delta);
			}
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
