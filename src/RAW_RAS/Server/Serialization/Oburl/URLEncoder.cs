/*
 * Encodes a string so that letters, digits and the chars "-_.*" pass unchanged and a space becomes
 * '+'. Every other char below 256 becomes "%XX", and any char above 255 becomes "%uXXXX", with
 * uppercase hex digits. URLDecoder reverses both forms.
 */
using System;
using System.Collections;
using System.Text;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl
{
	/// <summary>
	/// ObjectBroker needs URLEncoder
	/// </summary>
	public class URLEncoder
	{
		private URLEncoder()
		{
		}
		
		
		/// <summary>
		/// Main table to know which characters shouldn't be encoded
		/// </summary>
		internal static System.Collections.BitArray dontNeedEncoding;
    
		internal const int space = ' ';
        
        public static System.String encode(System.String s)
		{
			StringBuilder str = new StringBuilder(s.Length);
			
			for (int i = 0; i < s.Length; i++)
			{
				int c = s[i];
				
				// The c < 256 test keeps the lookup inside the 256-bit table; larger chars always
				// take the escape branch.
				if (c < 256 && dontNeedEncoding.Get(c))
				{
					if (c == space)
						c = '+';
					str.Append((char) c);
				}
				else
				{
					str.Append('%');
					// Prints two hex digits (i2 from 1 down to 0) for chars up to 255 and four (3
					// down to 0) for larger ones.
					int numIndsToPrint = 1;
					if (c > 255)
					{
						numIndsToPrint = 3;
						str.Append('u');
					}
					
					for (int i2 = numIndsToPrint; i2 >= 0; i2--)
					{
						// Masks the nibble at position i2 and shifts it down. For '/' (0x2F), i2=1
						// gives 2, printed as '2'; i2=0 gives 15, which lands past '9', and the +7
						// turns it into 'F', so the result is "%2F".
						int ind = ((c & (0xF000 >> (3 - i2) * 4)) >> (i2 * 4)) + '0';
						if (ind > '9')
						{
							ind += 7;
						}
						str.Append((char) ind);
					}
				}
			}
			
			return str.ToString();
		}

		/// <summary>
		/// Builds the table of chars that need no escape once, before the first call to encode.
		/// </summary>
		static URLEncoder()
		{
			dontNeedEncoding = new System.Collections.BitArray(256);
			int i;
			for (i = 'a'; i <= 'z'; i++)
			{
				SupportClass.BitArraySupport.Set(dontNeedEncoding, i);
			}
			for (i = 'A'; i <= 'Z'; i++)
			{
				SupportClass.BitArraySupport.Set(dontNeedEncoding, i);
			}
			for (i = '0'; i <= '9'; i++)
			{
				SupportClass.BitArraySupport.Set(dontNeedEncoding, i);
			}
			SupportClass.BitArraySupport.Set(dontNeedEncoding, space);  //replace space with plus
			SupportClass.BitArraySupport.Set(dontNeedEncoding, '-');
			SupportClass.BitArraySupport.Set(dontNeedEncoding, '_');
			SupportClass.BitArraySupport.Set(dontNeedEncoding, '.');
			SupportClass.BitArraySupport.Set(dontNeedEncoding, '*');
		}
	}
}
