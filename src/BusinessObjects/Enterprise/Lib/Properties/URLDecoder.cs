/*
 * Decodes a URL-encoded string in one left-to-right pass, turning '+' into a space and each '%XX'
 * or '%uXXXX' hex escape into one character.
 */
using System;
using System.Globalization;
using System.Text;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Decodes URL-encoded strings, including %uXXXX sequences.
	/// </summary>
	public class URLDecoder
	{
		public static string decode(string s)
		{
			StringBuilder dec = new StringBuilder();

			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case '+':
						dec.Append(' ');
						break;

					case '%':
						try
						{
							if (s[i + 1] == 'u')
							{
								// Unicode
								string numstr = s.Substring(i + 2, i + 6 - (i + 2));
								int result = int.Parse(numstr, NumberStyles.HexNumber);
								dec.Append(Convert.ToChar(result));
								// Together with the loop's i++ this skips all six characters, so
								// "%u0041" yields 'A'.
								i += 5;
							}
							else
							{
								string numstr = s.Substring(i + 1, i + 3 - (i + 1));
								int result = int.Parse(numstr, NumberStyles.HexNumber);
								dec.Append(Convert.ToChar(result));
								// With i++ this consumes three characters, so "%41" yields 'A'.
								i += 2;
							}
						}
						catch (FormatException)
						{
							// Non-hex digits such as "%zz" are reported as ArgumentException.
							throw new ArgumentException();
						}

						break;

					default:
						dec.Append(c);
						break;
				}
			}

			string out_ = dec.ToString();
			string retVal;
			if(out_.Length == 0)
			{
				retVal = "";
			}
			else
			{
				retVal = out_;
			}

			return retVal;
		}
	}
}
