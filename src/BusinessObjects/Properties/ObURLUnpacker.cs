/*
 * Parses text in the ObURLPacker format back into (ID, value) outputs, one per read of Current.
 * initialize stores the text and resets the offset. MoveNext only reports whether text remains.
 * Each read of Current consumes the next item and advances m_offset, so reading it twice skips an
 * item. At offset 0 a leading class name is recognised; after that the text is split into
 * name=value pairs.
 */
using System;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.Properties 
{
	/// <summary> 
	/// Default unpacker that is used to unpack the <code>ObURLPacker</code> format.
	/// </summary>
	public class ObURLUnpacker : IBagUnpacker, System.Collections.IEnumerator 
	{
		private static readonly ILogger LOG = 
			TraceManager.getLogger(typeof(ObURLUnpacker).FullName);

		/// <summary>
		/// Simply returns <code>s_bagUnpackerFactory</code>.
		/// 
		/// </summary>
		/// <returns>  <code>s_bagUnpackerFactory</code>
		/// 
		/// </returns>
		public virtual IBagUnpackerFactory NestedUnpackerFactory 
		{
			get 
			{
				// A shared factory that creates fresh unpackers for nested bags.
				return s_bagUnpackerFactory;
			}
		}

		private string m_url;
		/// <summary>
		/// Position of the next unread character in m_url.
		/// </summary>
		private int m_offset;
		private char m_delimiter;

		private static readonly IBagUnpackerFactory s_bagUnpackerFactory = new ObURLUnpackerFactory();

		private class ObURLUnpackerFactory : IBagUnpackerFactory 
		{
			public virtual IBagUnpacker makeUnpacker() 
			{
				return new ObURLUnpacker();
			}
		}

		public ObURLUnpacker() 
		{
			m_url = null;
			m_delimiter = '&';
		}

		/// <summary> <param name="delimiter"></param>
		/// </summary>
		public ObURLUnpacker(char delimiter) 
		{
			m_delimiter = delimiter;
		}

		public virtual void initialize(object src) 
		{
			LOG.assertLog(src is string, "initialize(): src should be String");
			m_url = (string)src;
			m_offset = 0;
		}

		public bool MoveNext() 
		{
			LOG.assertNotNull(m_url, "m_url");
			// Does not advance; the position moves only when Current is read.
			return m_offset < m_url.Length;
		}

		public void Reset() 
		{
			m_offset = 0;
		}

		public object Current 
		{
			get 
			{
				bool more = m_offset < m_url.Length;

				string s;

				if (m_offset == 0) 
				{
					// First one is the Class Name
					if (more) 
					{
						// Everything before the first '?' is the class name. For "Cls?A=1&B=2", q
						// is 3, "Cls" is returned and the offset becomes 4.
						int q = m_url.IndexOf('?');
						if (q != -1) 
						{
							s = m_url.Substring(0, (q) - 0);
							m_offset = q + 1;
							return new Output(ObURLPacker.CLASS_NAME, s, 0);
						}
						else if (m_url.IndexOf('=') == -1) 
						{
							m_offset = m_url.Length;
							return new Output(ObURLPacker.CLASS_NAME, m_url, 0);
						}
					}
				}

				if (more) 
				{
					int i = m_url.IndexOf('=', m_offset);
					LOG.assertLog(i != -1, "next(): must have non-empty name");

					// The delimiter search starts at the '=', so a value runs up to the next
					// delimiter or to the end of the text.
					int j = m_url.IndexOf(m_delimiter, i);

					if (j == -1) 
					{
						j = m_url.Length;
					}

					string name = m_url.Substring(m_offset, (i) - m_offset);
					s = null;

					try 
					{
						// For "A=1" at offset 4, i is 5, j is 7, the name is "A" and the value is
						// "1"; if decoding throws, the value stays null.
						s = URLDecoder.decode(m_url.Substring(i + 1, (j) - (i + 1)));
					}
					catch (System.Exception) 
					{
					}

					// nameToID defines a new ID for any name it has not seen before.
					int id = IDHelper.nameToID(name);

					// After the last pair the offset goes one past the length (12 for an
					// 11-character string), so MoveNext returns false.
					m_offset = j + 1;

					return new Output(id, s, 0);
				}
				else 
				{
					return null;
				}
			}
		}
	}
}
