using System;
using System.IO;
using System.Text;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl 
{
	using System;
	using System.IO;
	using System.Text;

	/// <summary>
	/// Filter writer that performs unicode UTF-8 encoding so that it can
	/// serialize unicode characters in a URL.  Also this encoder automatically
	/// encodes picky characters.
	/// </summary>
	public class URLEncodingWriter : StreamWriter
	{
		/// <summary>
		/// Initialize the encoder given the text stream to send encoded URL to.
		/// </summary>
		public URLEncodingWriter(Stream to) : base(to, new UTF8Encoding())
		{
		}

		/// <summary>
		/// Write one character that encodes that character if
		/// it's picky.  Also it escapes unicode character properly.
		/// </summary>
		/// <param name="c"> Unicode character to be encoded </param>
		public override void Write(int c)
		{
			//Normal space --> +
			if ( c == ' ' )
			{
				// Bytes go straight to BaseStream, so the base class's UTF-8 encoder and buffer
				// are never used here.
				BaseStream.WriteByte((byte)'+');
			}
			//A-Z is safe
			//or a-z
			//or 0 - 9
			//or {}-_* 
			else if ( !((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') 
				|| (c >= '0' && c <= '9') || c == '{' || c == '}' || c == '-' || c == '_'
				|| c == '*') )
			{
                //escape the unicode
				BaseStream.WriteByte((byte)'%');
				//make sure to escape unicode properly
				int preShift = 1;
				// before max shift >> 0xF
				if ( c > 0xFF )
				{
					// Code points above 0xFF are written as %u plus four hex digits, and all
					// others as % plus two. For example, 0xE9 gives "%E9" and 0x263A gives
					// "%u263A".
					preShift = 3;
					
					// before max shift >> 0x1111
					// u is for really really unicode char =)
					BaseStream.WriteByte((byte)'u');
				}
				// encode the string
				// hex digits, most significant first
				for ( int i = preShift; i >= 0; --i )
				{
					// Isolates nibble i: when i=1, the mask is 0xF000>>8 = 0xF0 and the shift is
					// 4.
					int shifted = (((c & (0xF000 >> (3 - i)*4)) >> (i*4)));
					shifted+= '0';
					if (shifted > '9')
					{
						// Adding 7 moves past the ASCII punctuation between '9' and 'A', so digits
						// 10..15 come out as uppercase A..F.
						shifted+=7;
					}
					BaseStream.WriteByte((byte)shifted);
				}
			}
			else
			{
				// Every character that reaches here is ASCII, so its code fits in one byte
				// unchanged.
				BaseStream.WriteByte((byte)c);
			}
			
		}

		/// <summary>
		/// Write an array of characters to be encoded.  Here, the character
		/// encoding will be invoked repeatively for each character in
		/// the array.
		/// </summary>
		
		public override void Write(Char[] cbuf, int off, int len)
		{
	       	// Encodes cbuf[off] through cbuf[off+len-1] one character at a time.
	       	for (int i = off; i < off + len; i++)
	       	{
				Write((int)cbuf[i]);
		   	}			    
		}

		public override String ToString()
		{
			// Reading from position 0 and then seeking back requires a seekable stream. The reader
			// is left undisposed because disposing it would close BaseStream.
			long pos = BaseStream.Position;
			BaseStream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(BaseStream, Encoding);
			string ret = reader.ReadToEnd();
			BaseStream.Seek(pos, SeekOrigin.Begin);
			return ret;
		}
	}

}
