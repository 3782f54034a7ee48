/*
 * Reads a delimited string of name=value pairs one pair at a time. initialize stores the string
 * and rewinds to its start. MoveNext only reports whether unread text remains. Each read of
 * Current parses the next pair, advances the offset and returns an Output holding the property id
 * and the decoded value, so Current must be read once per MoveNext.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Tracing;
namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// A simple URL Unpacker for PropertyBags. The URL given is assumed to be
	/// a simple property pair list: "key1=value1&key2=value2..."
	/// </summary>
	public class URLUnpacker : IBagUnpacker, IEnumerator
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(URLUnpacker).FullName);

		/// <summary>
		/// Unpackers made by this shared factory use the default '&amp;' delimiter, whatever
		/// delimiter this instance was built with.
		/// </summary>
		private static readonly IBagUnpackerFactory s_bagUnpackerFactory = new URLUnpackerFactory();

		public virtual IBagUnpackerFactory NestedUnpackerFactory
		{
			get
			{
				return s_bagUnpackerFactory;
			}
		}

		public URLUnpacker()
		{
		}

		public URLUnpacker(char delimiter)
		{
			m_delimiter = delimiter;
		}

		#region IBagUnpacker Members

		private string m_url = null;
		private readonly char m_delimiter = '&';
		/// <summary>
		/// Index in m_url where the next unread pair starts. It reaches or passes m_url.Length once
		/// the last pair is consumed.
		/// </summary>
		private int m_offset;

		public virtual void initialize(object src)
		{
			LOG.assertLog(src is string, "initialize(): src should be string");
			m_url = (string) src;
			m_offset = 0;
		}

		#endregion

		#region IEnumerator Members

		public virtual bool MoveNext()
		{
			LOG.assertNotNull(m_url, "m_url");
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
				LOG.assertNotNull(m_url, "m_url");

				object retVal;
				if (m_offset >= m_url.Length)
				{
					retVal = null;
				}
				else
				{
					// For "a=1&b=2" from offset 0: '=' is at 1 and the delimiter at 3, giving name
					// "a", value "1" and offset 4. Next, '=' is at 5 and no delimiter follows, so
					// the end is 7, giving name "b" and offset 8.
					int equalsLocation = m_url.IndexOf('=', m_offset);
					LOG.assertLog(equalsLocation != -1, "next(): must have non-empty name");
					int delimLocation = m_url.IndexOf(m_delimiter, equalsLocation);
					if (delimLocation == -1)
					{
						// assume last value in the string.
						delimLocation = m_url.Length;
					}
					string name = m_url.Substring(m_offset, equalsLocation - m_offset);
					string value = null;
					try
					{
						// A value that fails to decode is returned as null rather than raising an
						// error.
						value = URLDecoder.decode(m_url.Substring(equalsLocation + 1, delimLocation - (equalsLocation + 1)));
					}
					catch (System.Exception)
					{
						// unable to decode the stream
					}
					int id = IDHelper.nameToID(name);

					// move the offset to after the end of the next delimiter to
					// the delimiter.
					m_offset = delimLocation + 1;
					retVal = new Output(id, value, 0);
				}

				return retVal;
			}
		}

		#endregion

		#region Nested type: URLUnpackerFactory

		private class URLUnpackerFactory : IBagUnpackerFactory
		{
			#region IBagUnpackerFactory Members

			public virtual IBagUnpacker makeUnpacker()
			{
				return new URLUnpacker();
			}

			#endregion
		}

		#endregion
	}
}
