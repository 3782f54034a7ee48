// Stands in for the FSSL plug-in's SSL engine, which is outside code (not in the first commit): FSSLImpl,
// ContextData, ISSLSocket, Certificate, TrustDecider and FSSL.Util, with only the members the plug-in calls,
// over the framework's SslStream (TLS 1.2; the FSSL cipher ids are not negotiated one by one).
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	using System;
	using System.Collections.Specialized;
	using System.IO;
	using System.Net;
	using System.Net.Security;
	using System.Net.Sockets;
	using System.Security.Authentication;
	using System.Security.Cryptography.X509Certificates;
	using BusinessObjects.ThirdParty.OMG.CORBA;

	/// <summary>Decides whether a peer is trusted by its certificate chain (its own certificate first).</summary>
	public interface TrustDecider
	{
		bool isTrusted(Certificate[] chain);
	}

	public class Certificate
	{
		internal X509Certificate2 x509_;

		internal Certificate(X509Certificate2 x509)
		{
			x509_ = x509;
		}

		// The DER encoding.
		public byte[] getEncoded()
		{
			return x509_.RawData;
		}
	}

	public class FSSLImpl
	{
		// A context of an own certificate and key: the key is read from a PKCS#12 file's bytes (key and certificate) with the passphrase.
		public virtual ContextData createContextData(int id, Certificate[] chain, byte[] private_key, byte[] passphrase, TrustDecider decider, int[] ciphers, Logger logger)
		{
			return new ContextData(id, new X509Certificate2(private_key, System.Text.Encoding.UTF8.GetString(passphrase)), decider, logger);
		}

		// A context without certificate: it can only connect.
		public virtual ContextData createAnonContextData(int id, int[] ciphers, Logger logger)
		{
			return new ContextData(id, null, null, logger);
		}

		public virtual Certificate createCertificate(byte[] data, Logger logger)
		{
			return new Certificate(new X509Certificate2(data));
		}
	}

	public class ContextData
	{
		private int id_;
		private X509Certificate2 own_;
		private TrustDecider decider_;
		private Logger logger_;
		private bool destroyed_;

		internal ContextData(int id, X509Certificate2 own, TrustDecider decider, Logger logger)
		{
			id_ = id;
			own_ = own;
			decider_ = decider;
			logger_ = logger;
		}

		public int id() { return id_; }
		public Logger logger() { return logger_; }
		public void destroy() { destroyed_ = true; }
		public bool destroyed() { return destroyed_; }

		public ISSLSocket connect(Socket socket)
		{
			return handshake(socket, true);
		}

		public ISSLSocket accept(Socket socket)
		{
			return handshake(socket, false);
		}

		// The TLS handshake on a connected socket; the peer's chain goes to the trust decider (the thread's, else the context's;
		// without one, the platform's checks decide). A client need not show a certificate.
		private ISSLSocket handshake(Socket socket, bool client)
		{
			SSLSocket_impl s = new SSLSocket_impl();
			s.socket_ = socket;
			TrustDecider decider = ThreadContext.instance().getTrustDecider() ?? decider_;
			s.stream_ = new SslStream(new NetworkStream(socket, true), false, delegate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
			{
				if (cert == null)
					return !client;
				s.chain_ = new Certificate[Math.Max(1, chain.ChainElements.Count)];
				s.chain_[0] = new Certificate(new X509Certificate2(cert));
				for (int i = 1; i < chain.ChainElements.Count; i++)
					s.chain_[i] = new Certificate(chain.ChainElements[i].Certificate);
				return decider != null ? decider.isTrusted(s.chain_) : errors == SslPolicyErrors.None;
			});
			try
			{
				if (client)
					s.stream_.AuthenticateAsClient(((IPEndPoint) socket.RemoteEndPoint).Address.ToString(), own_ == null ? null : new X509CertificateCollection(new X509Certificate[] {own_}), SslProtocols.Tls12, false);
				else
					s.stream_.AuthenticateAsServer(own_, false, SslProtocols.Tls12, false);
			}
			catch (System.Exception e)
			{
				s.stream_.Close();
				if (logger_.trace() > 0)
					logger_.trace("FSSL", "handshake failed: " + e);
				if (e is AuthenticationException)
					throw new NO_PERMISSION("SSL handshake refused: " + e.Message, 0, CompletionStatus.COMPLETED_NO);
				throw new COMM_FAILURE("SSL handshake failed: " + e.Message, 0, CompletionStatus.COMPLETED_NO);
			}
			return s;
		}
	}

	public interface ISSLSocket
	{
		int Receive(byte[] buffer, int offset, int size, SocketFlags flags);
		int Send(byte[] buffer, int offset, int size, SocketFlags flags);
		void SetSocketOption(SocketOptionLevel level, SocketOptionName name, int value);
		void Close();
		EndPoint LocalEndPoint { get; }
		EndPoint RemoteEndPoint { get; }
		int getPeerCipher();
		Certificate[] getPeerCertificateChain();
	}

	// Socket errors (timeouts) come out as a socket's would, other stream failures as IOException.
	internal sealed class SSLSocket_impl : ISSLSocket
	{
		internal Socket socket_;
		internal SslStream stream_;
		internal Certificate[] chain_ = new Certificate[0];

		private static System.Exception failure(System.Exception e)
		{
			for (System.Exception x = e; x != null; x = x is AggregateException ? ((AggregateException) x).InnerExceptions[0] : x.InnerException)
				if (x is SocketException)
					return x;
			return new IOException(e.Message, e);
		}

		public int Receive(byte[] buffer, int offset, int size, SocketFlags flags)
		{
			try
			{
				return stream_.Read(buffer, offset, size);
			}
			catch (System.Exception e)
			{
				throw failure(e);
			}
		}

		public int Send(byte[] buffer, int offset, int size, SocketFlags flags)
		{
			try
			{
				stream_.Write(buffer, offset, size);
				return size;
			}
			catch (System.Exception e)
			{
				throw failure(e);
			}
		}

		public void SetSocketOption(SocketOptionLevel level, SocketOptionName name, int value)
		{
			socket_.SetSocketOption(level, name, value);
		}

		public void Close()
		{
			stream_.Close();
		}

		public EndPoint LocalEndPoint { get { return socket_.LocalEndPoint; } }
		public EndPoint RemoteEndPoint { get { return socket_.RemoteEndPoint; } }

		public int getPeerCipher()
		{
			return (int) stream_.CipherAlgorithm;
		}

		public Certificate[] getPeerCertificateChain()
		{
			return chain_;
		}
	}

	// The engine's options: -FSSL<name> <value> arguments become belralin.fssl.<name> properties; unknown ones are warned about.
	public class Util
	{
		private static readonly string[] known_ = {"trace", "init_oci", "add_protocol_policy", "host", "numeric", "port", "backlog", "bind", "acceptor."};

		public static void parse_args(ORB orb, string[] args, NameValueCollection props)
		{
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i].StartsWith("-FSSL"))
					props["belralin.fssl." + args[i].Substring(5)] = args[++i];
		}

		public static void validate_properties(ORB orb, NameValueCollection props)
		{
			foreach (string key in props.AllKeys)
				if (key != null && key.StartsWith("belralin.fssl.") && Array.Find(known_, k => key.Substring(14).StartsWith(k)) == null)
					((BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB) orb).logger().warning("FSSL: unknown property " + key);
		}
	}
}
