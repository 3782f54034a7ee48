/*
 * Reads the given reader's underlying stream and decodes URL encoding one character at a time,
 * turning '+' into a space and '%' escapes into the character code they spell.
 */
using System.IO;
namespace BusinessObjects.Enterprise.Lib.IO
{
	public class URLDecodingReader : System.IO.StreamReader
	{
		public URLDecodingReader(System.IO.StreamReader from):base(from.BaseStream, from.CurrentEncoding)
		{
		}
		public override int Read()
		{
			int c = base.Read();
			int retVal;
			
			if (c == '+')
			{
				retVal = ' ';
			}
			else if (c == '%')
			{
				int bytestart = base.Read();
				int bytecount = 1;
				// \a multibyte escape
				if (bytestart == 'u')
				{
					bytestart = base.Read();
					bytecount = 3;
				}
				// convert bytestart to value
				c = 0;
				// Builds the value high nibble first, so "%41" gives 4<<4 | 1 = 0x41 ('A'), and
				// "%u0041" reads four digits the same way.
				for (int i = bytecount; i >= 0; i--)
				{
					bytestart = bytestart - '0';
					if (bytestart > 9)
					{
						bytestart = bytestart - 'A' + '0' + 10;
					}
					c = c | (bytestart << (i * 4));
					if (i > 0)
					{
						bytestart = base.Read();
					}
				}
				retVal = c;
			}
			else
			{
				retVal = c;
			}
			
			return retVal;
		}
		public override int Read(char[] cbuf, int off, int len)
		{
			int j;
			for (j = 0; j < len; j++)
			{
				int rc = this.Read();
				if (rc == - 1)
				{
					// Returns -1 only when nothing was read, and otherwise returns the count read
					// before the end.
					return j == 0?- 1:j;
				}
				cbuf[off + j] = (char) rc;
			}
			return len;
		}
	}
}
