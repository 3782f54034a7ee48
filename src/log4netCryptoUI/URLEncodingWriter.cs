using System;
using System.Text;
using System.IO;
using BusinessObjects.Enterprise.Lib.Misc;
namespace BusinessObjects.Enterprise.Lib.IO
{
	/// <summary>
	/// TextWriter that URL-encodes each char into the wrapped writer: space becomes '+', ASCII
	/// other than % + , = { } &amp; $ passes through, anything else becomes '%' plus two digits, or
	/// "%u" plus four digits above 255.
	/// </summary>
	public class URLEncodingWriter : System.IO.TextWriter
	{
		private System.IO.TextWriter _stream;
		
		public URLEncodingWriter(System.IO.TextWriter to):base()
		{
			
			_stream = to;
		}
		
		public override void  Write(System.String str)
		{
			// Each char goes through Write(int), so the encoding rules apply char by char.
			Write(str, 0, str.Length);
		}
		
		public override void  Write(char c)
		{
			Write((int) c);
		}
		
		public override void  Write(int c)
		{
			// \a if its not a char that needs an escape, just write it
			if (c == ' ')
			{
				_stream.Write('+');
			}
			else if (c <= '\u007f' && c != '%' && c != '+' && c != ',' && c != '=' && c != '{' && c != '}' && c != '&' && c != '$')
			{
				_stream.Write((char) c);
			}
			// \a otherwise convert to %XX format
			else
			{
				_stream.Write('%');
				// get more char bytes if needed...
				int bytecount = 1;
				if (c > 255)
				{
					bytecount = 3;
					_stream.Write('u');
				}
				// convert c to XX printable chars
				for (int i = bytecount; i >= 0; i--)
				{
					int bpart = ((c & 61440 >> ((3 - i) * 4)) >> (i * 4)) + '0';
					if (bpart > '9')
					{
						bpart = bpart + 'A' - '0' - 10;
					}
					// \a write the byte
					_stream.Write((char) bpart);
				}
			}
		}
		
		public override void  Write(char[] cbuf, int off, int len)
		{
			for (int i = off; i < off + len; i++)
			{
				Write(cbuf[i]);
			}
		}
		
		public override System.Text.Encoding Encoding
		{
			get
			{
				throw new System.SystemException();
			}
		}
		
		public  void  Write(System.String str, int off, int len)
		{
			for (int i = off; i < off + len; i++)
			{
				Write(str[i]);
			}
		}
	}
}
