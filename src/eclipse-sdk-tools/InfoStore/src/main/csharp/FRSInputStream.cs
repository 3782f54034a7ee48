/*
 * Presents a sequence of downloaded chunks as one byte stream. Each chunk from the streaming
 * source becomes the current buffer, and reads consume it through m_pos. fetch swaps in the next
 * chunk once the current one is used up. After close, or when the source has no more chunks, the
 * buffer is the shared empty array and reads report end of stream.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using IOException = System.IO.IOException;
	using MemoryStream = System.IO.MemoryStream;
	using SDKException = BusinessObjects.Enterprise.Exception.SDKException;

	internal class FRSInputStream : MemoryStream
	{
		private IStreamingDownloadFile m_streamingSupport;
		private int m_pos;
		private bool m_closed;

		/// <summary>
		/// Shared zero-length buffer, so a new or exhausted stream has available() of 0 and the
		/// first read triggers a fetch.
		/// </summary>
		private static byte[] BUF = new byte[0];
		private byte[] m_buf = BUF;

		internal FRSInputStream(IStreamingDownloadFile streamingSupport):base()
		{
			m_streamingSupport = streamingSupport;
			m_closed = false;
		}

		internal int read()
		{
			if (m_pos >= m_buf.Length && !fetch())
			{
				return -1;
			}
			return m_buf[m_pos++] & 0xff;
		}

		internal int read(byte[] b, int off, int len)
		{
			if (b == null)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
			}

			// The last test catches int overflow, for example off 10 with len int.MaxValue
			// wrapping to a negative sum.
			if (off < 0 || off > b.Length || len < 0 || off + len > b.Length || off + len < 0)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
			}

			if (len == 0)
			{
				return 0;
			}

			return readBytes(b, off, len);
		}

		private int readBytes(byte[] b, int off, int len)
		{
			// Reading the first byte through read() fetches a chunk if needed, so end of stream
			// shows as -1 rather than 0. Later chunks are copied in bulk, and the count returned
			// can be less than len when chunks run out.
			int c = read();
			if (c == -1)
			{
				return -1;
			}
			b[off++] = (byte) c;

			int i = 1;
			for (; i < len; )
			{
				int n = len - i;
				int avail;
				if (n > available())
				{
					avail = available();
				}
				else
				{
					avail = n;
				}
				System.Array.Copy(m_buf, m_pos, b, off, avail);
				m_pos += avail;
				off += avail;
				i += avail;
				if (i < len && !fetch())
				{
					break;
				}
			}
			return i;
		}

		private bool fetch()
		{
			try
			{
				if (m_closed)
				{
					return false;
				}

				m_pos = 0;
				if (m_streamingSupport.hasNextChunk())
				{
					m_buf = m_streamingSupport.nextChunk();
					return true;
				}
				else
				{
					m_buf = BUF;
					return false;
				}
			}
			catch (SDKException e)
			{
				// Source failures reach stream readers as IOException carrying the same message.
				throw new IOException(e.Message);
			}
		}

		public int available()
		{
			return (m_buf.Length - m_pos);
		}

		public void close()
		{
			try
			{
				m_streamingSupport.closeFile();
				m_buf = BUF;
				m_pos = 0;
				m_closed = true;
			}
			catch (BusinessObjects.Enterprise.Exception.SDKException)
			{
			}
		}
	}
}
