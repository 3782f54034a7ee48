using System;
using System.Globalization;

namespace BusinessObjects.CELIB.Conversion
{
	/// <summary>
	/// converts string to int
	/// </summary>
	public class IntegerConversion
	{
		/// <summary>
		/// convert String into a boxed int (radix 10); null if s is null or not a number
		/// </summary>
		public static object parseInteger(string s)
		{
			int result;
			if (s == null || !int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
				return null;
			return result;
		}

		/// <summary>
		/// convert String into an int (radix 10); 0 if s is null or not a number
		/// </summary>
		public static int parseInt(string s)
		{
			object result = parseInteger(s);
			return result == null ? 0 : (int) result;
		}

		public static int getDefaultInteger(int value)
		{
			return value;
		}
	}

	/// <summary>
	/// base64 encoding of byte arrays
	/// </summary>
	public class EncodeUtils
	{
		public static string base64Encode(byte[] data)
		{
			return Convert.ToBase64String(data);
		}

		public static byte[] base64Decode(string data)
		{
			return Convert.FromBase64String(data);
		}
	}
}
