/*
 * Runs one command on a remote host over the rexec protocol on TCP port 512 and returns the
 * command's standard output as bytes. exec drives the sequence. write connects, optionally sets up
 * a second connection for standard error, and sends the user, password and command. readOutput
 * checks the server's status byte and drains the streams. close always runs afterwards and resets
 * the connection fields to null, so each exec opens new connections.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using NUnit.Framework;
using System.IO;

namespace BusinessObjects.Enterprise.Lib.rexec
{
	/// <summary> RExecClient is an API to support rexec protocol.
	/// 
	/// <p>
	/// Example:<br>
	/// <code>
	/// RExecClient exec = new RExecClient("203.0.113.10", "user", "password", "echo $PATH");<br>
	///			byte[] bytes = exec.exec();<br>
	///			byte[] bytes2 = exec.Error;<br>
	///		}<br>
	/// </code>
	/// </p>
	/// 
	/// </summary>
	public class RExecClient
	{
		/// <summary>
		/// Holds the standard-error bytes after a successful run with the error channel, or the
		/// server's failure text when the status byte was not zero.
		/// </summary>
		virtual public byte[] Error
		{
			get
			{
				return m_error;
			}
		}
		/// <summary> get Error Message from the result.</summary>
		virtual public System.String ErrorMessage
		{
			get
			{
				return System.Text.Encoding.ASCII.GetString(m_error);
			}
		}
		private System.IO.Stream InputStream
		{
			get
			{
				return m_in;
			}
		}
		private System.IO.Stream ErrorInputStream
		{
			get
			{
				return m_errInput;
			}
		}
		private System.IO.Stream ErrorOutputStream
		{
			get
			{
				return m_errOutput;
			}
		}

		private const int REXEC_PORT = 512;
		private const byte NULL = 0;
		private TcpClient m_errSocket = null;
		private TcpClient m_conn = null;
		/// <summary>
		/// Used as ReceiveTimeout in milliseconds. It stays 0, meaning reads wait without limit,
		/// when the four-argument constructor is used.
		/// </summary>
		private int m_timeout = 0;
		private System.IO.Stream m_in = null;
		private System.IO.Stream m_errInput = null;
		private System.IO.Stream m_errOutput = null;
		private System.String m_host = null;
		private System.String m_username = null;
		private System.String m_password = null;
		private System.String m_cmd = null;
		private bool m_useErr = false;
		private byte[] m_error = null;
	
		/// <summary> create RExecClient object.</summary>
		public RExecClient(System.String host, System.String username, System.String password, System.String cmd, bool useErr, int timeout)
		{
			m_host = host;
			m_username = username;
			m_password = password;
			m_cmd = cmd;
			m_useErr = useErr;
			m_timeout = timeout;
		}

		public RExecClient(System.String host, System.String username, System.String password, System.String cmd)
		{
			m_host = host;
			m_username = username;
			m_password = password;
			m_cmd = cmd;
			m_useErr = true;
		}
		
		public RExecClient(System.String host, System.String username, System.String password, System.String cmd, int timeout)
			:this(host, username, password, cmd, true, timeout)
		{ 
		}

		/// <summary> PUBLIC API.
		/// execute command.
		/// </summary>
		/// <returns> command result. 
		/// </returns>
		public virtual byte[] exec()
		{
			try
			{
				write();
				return readOutput();
			}
			finally
			{
				close();
			}
		}
		
		/// <summary>
		/// Collects chunks of up to 1024 bytes until Read returns 0, that is, until the peer closes
		/// its side. A receive timeout surfaces as an exception.
		/// </summary>
		private byte[] read(System.IO.Stream in_Renamed)
		{
			System.IO.BufferedStream buffIn=new System.IO.BufferedStream(in_Renamed, 1024);
			System.IO.MemoryStream outBuffBytes=new System.IO.MemoryStream(1024);
			byte[] buffer=new byte[1024];
			
			int bytesRead = buffIn.Read(buffer, 0, 1024);
			while (bytesRead > 0)
			{
				outBuffBytes.Write(buffer, 0, bytesRead);
				bytesRead = buffIn.Read(buffer, 0, 1024);
			}
			
			return outBuffBytes.ToArray();
		}
		private void  write()
		{			
			m_conn = new TcpClient(m_host, REXEC_PORT);
			m_conn.ReceiveTimeout = m_timeout;

			System.IO.Stream connStream = m_conn.GetStream();
			m_in = m_conn.GetStream();
			
			byte[] outBytes = null;
			
			if (m_useErr)
			{
				// Port 0 lets the system pick a free port. Its number, for example 40001, is sent
				// as the ASCII text "40001" plus a NUL byte, so the server can connect back to it.
				TcpListener listener = new TcpListener(new IPEndPoint(IPAddress.Any, 0));
                listener.Start();
				try
				{
					System.String s = System.Convert.ToString(((IPEndPoint) listener.LocalEndpoint).Port);
					outBytes = System.Text.Encoding.ASCII.GetBytes(s);
					connStream.Write(outBytes, 0, outBytes.Length);
					connStream.WriteByte(NULL);
					connStream.Flush();
					
					// Blocks until the server connects back; the user, password and command are
					// sent only after this.
					m_errSocket = listener.AcceptTcpClient();

					m_errSocket.ReceiveTimeout = m_timeout;
				
					m_errInput = m_errSocket.GetStream();
					m_errOutput = m_errSocket.GetStream();
				}
				finally
				{
                    listener.Stop();
				}
			}
			else
			{
				// A lone NUL is an empty port field, which tells the server not to open a
				// standard-error connection.
				connStream.WriteByte(NULL);
			}
			// The user, password and command follow, each as ASCII text ended by a NUL byte.
			outBytes = System.Text.Encoding.ASCII.GetBytes(m_username);
			connStream.Write(outBytes, 0, outBytes.Length);
			connStream.WriteByte(NULL);
			
			outBytes = System.Text.Encoding.ASCII.GetBytes(m_password);
			connStream.Write(outBytes, 0, outBytes.Length);
			connStream.WriteByte(NULL);
			
			outBytes = System.Text.Encoding.ASCII.GetBytes(m_cmd);
			connStream.Write(outBytes, 0, outBytes.Length);
			connStream.WriteByte(NULL);
			connStream.Flush();
		}
		
		private byte[] readOutput()
		{
			byte[] output = null;
			
			// A first byte of 0 means success. Any other byte, including -1 for a closed stream,
			// means the rest of the stream is an error message.
			int checker = m_in.ReadByte();
			
			if (checker == NULL)
			{
				System.Threading.Thread errThread = null;
				System.Exception errFailure = null;
				if (m_errInput != null)
				{
					// Standard error is drained on its own thread while standard output is read
					// here, so a full connection cannot stall the remote command while the other
					// one is being read.
					errThread = new System.Threading.Thread(delegate()
					{
						try
						{
							m_error = read(m_errInput);
						}
						catch (System.Exception e)
						{
							errFailure = e;
						}
					});
					errThread.IsBackground = true;
					errThread.Start();
				}
				output = read(m_in);
				if (errThread != null)
				{
					// Joining before the rethrow makes m_error complete when exec returns, and a
					// failure on the error stream is raised on the caller's thread.
					errThread.Join();
					if (errFailure != null)
						throw errFailure;
				}
			}
			else
			{
				m_error = read(m_in);
				// The message is kept in Error as well as thrown.
				throw new System.IO.IOException(System.Text.Encoding.ASCII.GetString(m_error));
			}
			
			return output;
		}
		
		private void  close()
		{
			// Each close swallows IOException so the remaining streams and sockets still get
			// closed. Nulling the fields makes a repeated close do nothing.
			if (m_conn != null)
			{
				try
				{
					m_in.Close();
				}
				catch (System.IO.IOException)
				{
				}
				try
				{
					m_conn.Close();
				}
				catch (System.IO.IOException)
				{
				}
				m_in = null;
				m_conn = null;
			}
			
			if (m_errSocket != null)
			{
				try
				{
					m_errInput.Close();
				}
				catch (System.IO.IOException)
				{
				}
				try
				{
					m_errOutput.Close();
				}
				catch (System.IO.IOException)
				{
				}
				try
				{
					m_errSocket.Close();
				}
				catch (System.IO.IOException)
				{
				}
				m_errOutput = null;
				m_errInput = null;
				m_errSocket = null;
			}
		}
	}
}
