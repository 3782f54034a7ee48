/*
 * Thin TcpClient and TcpListener subclasses that expose their underlying Socket. AcceptIIOPClient
 * blocks until a connection arrives, then wraps the accepted socket in an FSSLTCPClient.
 */
using TcpClient = System.Net.Sockets.TcpClient;
using TcpListener = System.Net.Sockets.TcpListener;
using Socket = System.Net.Sockets.Socket;
using EndPoint = System.Net.EndPoint;
using IPEndPoint = System.Net.IPEndPoint;
using IPAddress = System.Net.IPAddress;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
    sealed class FSSLTCPClient : TcpClient
    {
        public FSSLTCPClient(string addr, int port) : base(addr, port) { }
        /// <summary>
        /// Builds an unconnected TcpClient and then adopts an already connected socket as Client
        /// instead of opening a new one.
        /// </summary>
        public FSSLTCPClient(Socket socket)
            : base()
        {
            this.Client = socket;
        }
        public Socket Socket { get { return this.Client; } }
    }

    sealed class FSSLListener : TcpListener
    {
        public FSSLListener(IPAddress localaddr, int port) : base(localaddr, port) { }
        public FSSLListener(IPEndPoint ipe) : base(ipe) { }

        public Socket Socket { get { return this.Server; } }

        public FSSLTCPClient AcceptIIOPClient()
        {
            return new FSSLTCPClient(base.AcceptSocket());
        }
    }

}
