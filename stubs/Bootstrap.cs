// Stands in for the CMS: its raw-socket bootstrap listener, as RawSocketDirectory reads it:
// the client sends the kind ("aps"); the answer is the big-endian length-prefixed IOR of the
// CMS's OSCAFactory, then a length-prefixed bind string.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BusinessObjects.Enterprise.Stubs
{
	public class Bootstrap
	{
		private readonly TcpListener m_listener;
		private readonly string m_ior;
		private readonly string m_bind;

		public Bootstrap(int port, string ior, string bind)
		{
			// Binds to the loopback address only, so just clients on the same machine can reach
			// it, unlike a CMS, which accepts connections from other hosts.
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_ior = ior;
			m_bind = bind;
		}

		public void Start()
		{
			m_listener.Start();
			Thread t = new Thread(run);
			t.IsBackground = true;
			t.Start();
		}

		public void Stop()
		{
			m_listener.Stop();
		}

		private void run()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = m_listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { answer(client); });
			}
		}

		private void answer(TcpClient client)
		{
			try
			{
				using (client)
				{
					NetworkStream s = client.GetStream();
					client.ReceiveTimeout = 10 * 1000;
					byte[] kind = new byte[256];
					int n = s.Read(kind, 0, kind.Length);
					Console.WriteLine("bootstrap: kind=" + Encoding.ASCII.GetString(kind, 0, Math.Max(n, 0)));
					writeBlock(s, m_ior);
					writeBlock(s, m_bind);
					s.Flush();
				}
			}
			catch (IOException e)
			{
				Console.WriteLine("bootstrap: " + e.Message);
			}
		}

		private static void writeBlock(Stream s, string text)
		{
			byte[] body = Encoding.ASCII.GetBytes(text);
			byte[] length = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length));
			s.Write(length, 0, 4);
			s.Write(body, 0, body.Length);
		}
	}
}
