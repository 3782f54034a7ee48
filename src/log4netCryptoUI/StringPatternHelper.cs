using System;
using System.Text;
using System.Collections;

namespace BusinessObjects.Enterprise.Lib.Misc
{
	public class StringPatternHelper
	{
		public const string EMPTY_ENTRY = "";
		public static readonly char NO_ESCAPE_CHAR = (char) (0x1D);
		/// <summary>
		/// parses delimited strings. 
		/// 
		/// </summary>
		/// <param name="in">string to parse.
		/// </param>
		/// <param name="separator">delimeter string.
		/// </param>
		/// <param name="escapes">escape character
		/// </param>
		/// <returns> Vector of resultant strings.
		/// 
		/// </returns>
		public static System.Collections.IList split(System.String in_Renamed, System.String separator, char escapeChar)
		{
			// A separator preceded by an odd run of escape chars stays inside the part, escapes
			// included; e.g. with '\' and ',', a\,b,c gives a\,b and c. Run unformat on each part
			// to drop the escapes.
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			
			int i = 0;
			int end = in_Renamed.Length - 1;
			if (end < i)
			{
				// special case to deal with "".split("x")
				// this should return one empty string
				result.Add(EMPTY_ENTRY);
			}
			
			while (i <= end)
			{
				int ef = findNextUnescaped(in_Renamed, i, separator, escapeChar);
				if (ef >= 0)
				{
					result.Add(in_Renamed.Substring(i, (ef) - (i)));
					if (ef + separator.Length - 1 == end)
					{
						// special case to deal with "x,".split(",")
						// this should return two empty strings
						result.Add(EMPTY_ENTRY);
						
						// break out now as the following statements would advance i to 
						// an invalid value.  Previously the while(i <= end) comparison
						// would catch this but that doesn't protect us from the accessing 
						// of array elements by substring.  It is easier to test here than to
						// change the comparison of the while loop
						break;
					}
					i = ef + separator.Length;
				}
				else
				{
					result.Add(in_Renamed.Substring(i));
					break;
				}
			}

			return result;
		}
		
		/// <summary> helper method to search to the next unescaped delimeter.  
		/// will return -1 if no unescaped string was found.
		/// 
		/// </summary>
		/// <returns> -1 if no unescaped elem was found.
		/// </returns>
		private static int findNextUnescaped(System.String in_Renamed, int startFrom, System.String substring, char escapeChar)
		{
			// Counts escape chars directly before a match: an even count means they escape each
			// other, an odd count escapes the separator, so the search resumes one char later.
			// Escapes before startFrom are not counted; with no match it returns -1.
			int q;
			int i = in_Renamed.IndexOf(substring, startFrom);
			int count = 0;
			for (q = i - 1; q >= startFrom; q--)
			{
				if (in_Renamed[q] == escapeChar)
				{
					count++;
				}
				else
				{
					break;
				}
			}
			if (count % 2 == 0)
				// no escape
				return i;
			else
				return findNextUnescaped(in_Renamed, i + 1, substring, escapeChar);
		}
		
		/// <summary> formats for  parsing.  if the search char is equal to the escape char it will be ignored.
		/// 
		/// </summary>
		public static System.String format(System.String in_Renamed, char escapechar, char[] searchfor)
		{
			// Doubles every escape char and prefixes each char listed in searchfor with one; e.g.
			// with '\' and ',', a,b\c becomes a\,b\\c. A char listed twice gets two escapes.
			int i;
			char c;
			int q;
			System.Text.StringBuilder bufout = new System.Text.StringBuilder(in_Renamed.Length);
			for (i = 0; i < (in_Renamed.Length); i++)
			{
				c = in_Renamed[i];
				if (c == escapechar)
				{
					// escaped escapechars 
					bufout.Append(escapechar);
				}
				else
				{
					// time to make the arrays at the caller end, and have
					// here some raw loops:-> 
					for (q = 0; q < (searchfor.Length); q++)
					{
						if (searchfor[q] == escapechar)
							continue;
						if (searchfor[q] == c)
						{
							bufout.Append(escapechar);
						}
					}
				}
				// no escape
				bufout.Append(c);
			}
			return bufout.ToString();
		}
		
		/// <summary> reverses the format operation. 
		/// 
		/// </summary>
		public static System.String unformat(System.String in_Renamed, char escapechar)
		{
			// Drops each escape char and keeps the char after it literally; a lone escape at the
			// very end is kept as is.
			System.Text.StringBuilder bufout = new System.Text.StringBuilder(in_Renamed.Length);
			int imax, i;
			char c;
			for (imax = (in_Renamed.Length - 1), i = 0; i <= imax; i++)
			{
				c = in_Renamed[i];
				if (c == escapechar && i < imax)
				{
					c = in_Renamed[i = i + 1];
				}
				bufout.Append(c);
			}
			return bufout.ToString();
		}
	}
}
