/*
 * Turns '+' into a space and turns "%XX" or "%uXXXX" hex escapes into one char each, so "%2F"
 * gives "/" and "%u4E2D" gives U+4E2D. Any other char is copied as is. Bad hex digits raise
 * ArgumentException.
 */
using System;
using System.Text;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl
{
	/// <summary>
	/// Decodes URL-encoded strings.
	/// </summary>
	public class URLDecoder
	{
		public static System.String decode(System.String s)
		{
			StringBuilder str = new StringBuilder();

			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case '+':
						str.Append(' ');
						break;
					case '%':
						try 
						{
							if (s[i + 1] == 'u') 
							{
								str.Append((char) System.Convert.ToInt32(s.Substring(i + 2, i + 6 - (i + 2)), 16));
								// With the loop's own i++, this moves past all six chars of
								// "%uXXXX".
								i += 5;
							}
							else
							{
								str.Append((char) System.Convert.ToInt32(s.Substring(i + 1, i + 3 - (i + 1)), 16));
								i += 2;
							}
						} 
						catch (System.FormatException) 
						{
							throw new System.ArgumentException();
						}
						break;
					default :
						str.Append(c);
						break;
				}
			}

			return str.ToString();
		} 
	} 
}
