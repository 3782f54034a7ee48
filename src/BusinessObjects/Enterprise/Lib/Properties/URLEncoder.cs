/*
 * Percent-encodes a string for a URL. Letters, digits, '-', '_', '.' and '*' pass through
 * unchanged, and a space becomes '+'. Every other char becomes '%' plus two hex digits, or '%u'
 * plus four hex digits when it is above 255. The static constructor fills the 256-entry
 * pass-through table before encode runs.
 */
using System.Collections;
using System.Text;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// This is meant to mimic the behavior seen in the java.net.URLEncoder
	/// class but in .Net.
	/// </summary>
	public class URLEncoder
	{
		internal const int caseDiff = ('a' - 'A');

		internal static BitArray dontNeedEncoding;

		
		private URLEncoder()
		{
			// Does nothing
		}
		public static string encode(string s)
		{
			// Default encoding
			StringBuilder outEnc = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length ; i++ )
			{
				int c;
				c = s[i];

				if (c < dontNeedEncoding.Length && dontNeedEncoding.Get(c))
				{
					if (c == ' ')
					{
						c = '+';
					}
					outEnc.Append((char) c);
				}
				else
				{
					outEnc.Append('%');
					int numchars = 1;

					if(c > 255)
					{
						numchars = 3;
						outEnc.Append('u'); // Unicode
					}

					// Emits numchars+1 hex digits, most significant first. For '/' (0x2F), z=1
					// gives (0x2F & 0xF0) >> 4 = 2, and z=0 gives 15, which is raised by 7 to land
					// on 'F', so the output is %2F.
					for (int z = numchars; z >= 0; z--)
					{
						int shift = z * 4;
						int mask = 0xF000 >> ((3 - z) * 4);
						int num = (c & mask) >> shift;
						if (num > 9)
						{
							num += 7; // To get A-F
						}
						outEnc.Append((char) (num + '0'));
					}
				}
			}

			return outEnc.ToString();
		}

		static URLEncoder()
		{
			dontNeedEncoding = new BitArray(256);
			int i;

			for (i = 'a'; i <= 'z'; i++)
			{
				dontNeedEncoding.Set(i, true);
			}
			for (i = 'A'; i <= 'Z'; i++)
			{
				dontNeedEncoding.Set(i, true);
			}
			for (i = '0'; i <= '9'; i++)
			{
				dontNeedEncoding.Set(i, true);
			}
			dontNeedEncoding.Set(' ', true);
			dontNeedEncoding.Set('-', true);
			dontNeedEncoding.Set('_', true);
			dontNeedEncoding.Set('.', true);
			dontNeedEncoding.Set('*', true);
		}
	}
}
