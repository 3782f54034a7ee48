using System;

namespace BusinessObjects.CELIB.Conversion
{    

    /// <summary>
	/// converts string to long
	/// </summary>
    public class LongConversion
    {
        /// <summary>
        /// LongConversion_DEFAULT
        /// </summary>
        public static readonly long ZERO = 0;

		/// <summary>
		/// convert String into a long (radix 10). returns 0 if
		/// s is null or contains an invalid value
		/// </summary>
		/// <param name="s"> a string to be parsed.</param>
        /// <returns>the long value represented by the string argument in decimal</returns>
        public static long parseLong(string s)
		{
			return parseLong(s, 10);
		}

		/// <summary>
		/// Parses the string argument as a signed long in the radix
		/// specified by the second argument. 
		/// </summary>
		/// <param name="s"> the <code>String</code> containing the long
		///          representation to be parsed.</param>
		/// <param name="radix"> the radix to be used while parsing <code>s</code>.</param>
        /// <returns>the long represented by the string argument in the specified radix</returns>
        public static long parseLong(string s, int radix)
		{
			// Every invalid case returns 0, the same as parsing "0", so callers cannot tell a
			// failure from zero. A leading '+' or surrounding whitespace counts as invalid.
			if (s == null)
			{
				return 0;
			}
			if (radix < 2)
			{
				return 0;
			}
			if (radix > 36)
			{
				return 0;
			}
			long result = 0;
			bool negative = false;
			int i = 0;
			int len = s.Length;
			if (len > 0)
			{
				long limit;
				if (s[0] == '-')
				{
					negative = true;
					limit = long.MinValue;
					i++;
				}
				else
				{
					// Digits accumulate as a negative number because long.MinValue has no positive
					// counterpart. Positive input is bounded at -long.MaxValue so that the final
					// negation cannot overflow.
					limit = - long.MaxValue;
				}

				// Once result is below multmin, multiplying by radix would pass limit. For radix
				// 10 and positive input, multmin is -922337203685477580.
				long multmin = limit / radix;
				if (i < len)
				{
					int digit = charToDigit(s[i++], radix);
					if (digit < 0)
					{
						return 0;
					}
					else
					{
						result = - digit;
					}
				}
				while (i < len)
				{
					// Accumulating negatively avoids surprises near MAX_VALUE
					int digit = charToDigit(s[i++], radix);
					if (digit < 0)
					{
						return 0;
					}
					if (result < multmin)
					{
						return 0;
					}
					result *= radix;
					// Checks that subtracting the digit keeps result at or above limit before
					// doing it.
					if (result < (limit + digit))
					{
						return 0;
					}
					result -= digit;
				}
			}
			else
			{
				return 0;
			}
			if (negative)
			{
				// i stays at 1 only when the string was just "-".
				if (i > 1)
				{
					return result;
				}
				else
				{ /* Only got "-" */
					return 0;
				}
			}
			else
			{
				return - result;
			}
		}

		/// <summary>
		/// gets the value of a digit character in the given radix, -1 if invalid
		/// </summary>
		private static int charToDigit(char c, int radix)
		{
			int digit = -1;
			if (c >= '0' && c <= '9')
			{
				digit = c - '0';
			}
			else if (c >= 'a' && c <= 'z')
			{
				digit = c - 'a' + 10;
			}
			else if (c >= 'A' && c <= 'Z')
			{
				digit = c - 'A' + 10;
			}
			// Letters of either case count as 10 to 35. A digit not below radix, such as '9' in
			// radix 8, is rejected.
			return digit < radix ? digit : -1;
		}

		public static long getDefaultLong(long value)
		{
			return value != 0?value:0;
		} // getDefaultLongValue method
    } // LongConversion class
} // BusinessObjects.CELIB.Conversion namespace
