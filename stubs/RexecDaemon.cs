// Stands in for a host's rexec daemon (rexecd), for RExecClient: it checks the user and password it
// was started with, runs the command with /bin/sh and sends back its output on the connection and
// its error stream on the second connection the client asked for (or on the first when none).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BusinessObjects.Enterprise.Stubs
{
	public class RexecDaemon
	{
		private readonly TcpListener m_listener;
		private readonly string m_user;
		private readonly string m_password;

		public RexecDaemon(int port, string user, string password)
		{
			m_listener = new TcpListener(IPAddress.Loopback, port);
			m_user = user;
			m_password = password;
		}

		public void Start()
		{
			m_listener.Start();
			Thread t = new Thread(delegate()
			{
				try
				{
					while (true)
					{
						TcpClient client = m_listener.AcceptTcpClient();
						new Thread(delegate() { Serve(client); }) { IsBackground = true }.Start();
					}
				}
				catch (SocketException)
				{
				}
			});
			t.IsBackground = true;
			t.Start();
		}

		public void Stop()
		{
			m_listener.Stop();
		}

		private static string ReadField(Stream s)
		{
			StringBuilder sb = new StringBuilder();
			for (int b = s.ReadByte(); b > 0; b = s.ReadByte())
				sb.Append((char) b);
			return sb.ToString();
		}

		private void Serve(TcpClient client)
		{
			using (client)
			{
				NetworkStream s = client.GetStream();
				string errPort = ReadField(s);
				TcpClient err = null;
				if (errPort.Length > 0)
					err = new TcpClient(((IPEndPoint) client.Client.RemoteEndPoint).Address.ToString(), int.Parse(errPort));
				string user = ReadField(s), password = ReadField(s), command = ReadField(s);
				using (err)
				{
					if (user != m_user || password != m_password)
					{
						byte[] refusal = Encoding.ASCII.GetBytes("\u0001Login incorrect.\n");
						s.Write(refusal, 0, refusal.Length);
						return;
					}
					s.WriteByte(0);
					// Runs the command as this process's own user under /bin/sh, unlike rexecd,
					// which runs it as the logged-on user in that user's login shell.
					ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "-c '" + command.Replace("'", "'\\''") + "'");
					info.UseShellExecute = false;
					info.RedirectStandardOutput = true;
					info.RedirectStandardError = true;
					using (Process p = Process.Start(info))
					{
						Stream errOut = err != null ? err.GetStream() : s;
						Thread copyErr = new Thread(delegate() { p.StandardError.BaseStream.CopyTo(errOut); });
						copyErr.Start();
						p.StandardOutput.BaseStream.CopyTo(s);
						copyErr.Join();
						p.WaitForExit();
					}
				}
			}
		}
	}
}
