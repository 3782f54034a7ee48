using System;
using System.Globalization;

namespace BusinessObjects.Enterprise.Lib.Conversion
{
	/// <summary>
	/// converts dates to the literals of the query language
	/// </summary>
	public class DateConversion
	{
		/// <summary>
		/// Formats a date like '1999-12-31 23:59:59', in the given format's culture (invariant when null).
		/// </summary>
		public static string convertToQueryString(DateTime date, IFormatProvider format)
		{
			return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", format ?? CultureInfo.InvariantCulture) + "'";
		}
	}
}
