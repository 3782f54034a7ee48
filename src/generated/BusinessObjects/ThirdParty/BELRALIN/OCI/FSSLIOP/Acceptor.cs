/*
 * Implements the server-side listening endpoint for the FSSLIOP transport. A constructor resolves
 * a local address, then binds and listens on a TCP socket and records the port actually bound.
 * add_profiles later writes that port into object references, once per configured host name.
 * accept takes incoming TCP connections, hands each raw socket to the shared context data to build
 * a Transport_impl, and then runs the accept callbacks held by the acceptor info object.
 * connect_self dials the acceptor's own address and port through the same context. close destroys
 * the info object before releasing the socket, and the finalizer calls it only while a socket is
 * still held.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
    internal sealed class Acceptor_impl :  BELRALIN.CORBA.LocalObject, Acceptor {
        /// <summary>
        /// Host names advertised in profiles: add_profiles emits one profile for each entry, and
        /// get_local_profiles matches the IOR against each entry.
        /// </summary>
        private string[] hosts_;
        /// <summary>
        /// Port actually bound, read back from the socket after Listen, so it holds the
        /// system-chosen port when the constructor was given port 0.
        /// </summary>
        private int port_;
        private System.Net.Sockets.Socket socket_;
        /// <summary>
        /// First address DNS returns for the local host name or for the given address; connect_self
        /// dials this address.
        /// </summary>
        private System.Net.IPAddress localAddress_;
        private AcceptorInfo_impl info_;
        /// <summary>
        /// Context data that wraps both accepted and self-connected sockets and supplies the logger
        /// for each transport.
        /// </summary>
        private BELRALIN.FSSL.ContextData context_;
        internal System.Net.Sockets.Socket Socket {
            get {
                return socket_;
            }
        }
        internal string[] Hosts {
            get {
                return hosts_;
            }
        }
        public int id () {
            return TAG_FSSLIOP_Fields.value_Renamed;
        }
        
        public int tag () {
            return BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
        }
        
        public int handle () {
            // No descriptor is exposed, so every caller receives NO_IMPLEMENT.
            throw new OMG.CORBA.NO_IMPLEMENT();
        }
        
        public void close () {
            // The info object is destroyed before the socket, and socket_ is then cleared so the
            // finalizer does not call close a second time.
            info_._OB_destroy();
            try {
                socket_.Close();
                socket_ = null;
            } catch (System.IO.IOException ) {
            }
        }
        
        public void listen () {}
        
        public Transport accept (bool block)
        {
            System.Net.Sockets.Socket s;
            
            try {
                // In non-blocking mode a 1 ms receive timeout is set and the socket is polled for
                // up to 1000 microseconds (1 ms); if no connection is pending, null is returned
                // instead of a transport. In blocking mode the timeout is reset to 0, which means
                // waiting without limit.
                if (!block) {
                    socket_.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 1);
                } else {
                    socket_.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 0);
                }

                if (!block && !socket_.Poll(1000, System.Net.Sockets.SelectMode.SelectRead)) {
                    return null;
                }
                s = socket_.Accept();
            } catch (System.IO.IOException e) {
                // IO errors and socket errors during accept map to the same COMM_FAILURE minor
                // code, with status COMPLETED_NO.
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure (1330577419) + ": " + e, 1330577419, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            } catch (System.Net.Sockets.SocketException e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure (1330577419) + ": " + e, 1330577419, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }

            try {
                // Nagle's algorithm is turned off on the accepted socket before the socket is
                // wrapped.
                s.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Tcp, System.Net.Sockets.SocketOptionName.NoDelay, 1);
            } catch (System.Net.Sockets.SocketException e) {
                throw new OMG.CORBA.COMM_FAILURE(
                    BELRALIN.OB.MinorCodes.describeCommFailure(1330577414) + ": " + e, 
                    1330577414, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }
            Transport_impl trans = null;
            try {
                // The context builds the transport over the raw socket. If that fails with a
                // system exception, the raw socket is closed here, since no transport owns it yet,
                // and the same exception is rethrown.
                trans = new Transport_impl(this, context_.accept(s)
                    , context_.logger());
            } catch (OMG.CORBA.SystemException e) {
                try {
                    s.Close();
                } catch (System.IO.IOException) {
                }
                throw e;
            }
            BELRALIN.OCI.TransportInfo ti = trans.get_info();
            try {
                // Accept callbacks see the finished transport's info. Once the transport exists,
                // cleanup on failure goes through trans.close rather than through the raw socket.
                info_._OB_callAcceptCB(ti);
            } catch (OMG.CORBA.SystemException e) {
                // The connect callback raised an exception, destroy the
                // transport.
                trans.close();
                throw e;
            }
            return trans;
        }
        
        public Transport connect_self () {
            FSSLTCPClient channel = null;

            try {
                // Opens a client connection to this acceptor's own address and port. IO failures
                // become COMM_FAILURE and any other exception becomes TRANSIENT; the IOException
                // clause must stay first for that split to hold.
                channel = new FSSLTCPClient(localAddress_.ToString(), port_);
            } catch (System.IO.IOException e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure (1330577413) + ": " + e, 1330577413, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            } catch (System.Exception e) {
                throw new OMG.CORBA.TRANSIENT(BELRALIN.OB.MinorCodes.describeTransient(1330577409) + ": " + e, 1330577409, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }

            try {
                channel.NoDelay = true;
            } catch (System.Net.Sockets.SocketException e) {
                try {
                    channel.Close();
                } catch (System.IO.IOException) {
                }
                throw new OMG.CORBA.COMM_FAILURE(
                    BELRALIN.OB.MinorCodes.describeCommFailure(1330577414) + ": " + e, 
                    1330577414, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }

            Transport_impl trans = null;
            try {
                // The socket is wrapped through context_.connect, the client-side counterpart of
                // the context_.accept call in accept. On failure the channel is closed and the
                // exception is rethrown.
                trans = new Transport_impl(this,
                    context_.connect(channel.Socket)
                    , context_.logger());
            } catch (OMG.CORBA.SystemException e) {
                try {
                    channel.Close();
                } catch (System.IO.IOException) {
                }
                throw e;
            }
            return trans;
        }
        
        public void add_profiles (ProfileInfo profileInfo, OMG.IOP.IORHolder ior)
        {
            // A zero port means no bound listening port is known, so no profile can be built.
            if (port_ == 0)
                throw new System.SystemException();
            System.Collections.ArrayList components = new System.Collections.ArrayList();

            // The components copied into every profile depend on the requested version: version
            // 1.0 gets none, 1.1 gets all except those with tag 1, and any other version gets all
            // of them.
            if (profileInfo.major == 1 && profileInfo.minor == 0) {
                // Nothing.
            } else if (profileInfo.major == 1 && profileInfo.minor == 1) {
                for (int i = 0; i < profileInfo.components.Length; i++) {
                    if (profileInfo.components[i].tag != 1) {
                        components.Add(profileInfo.components[i]);
                    }
                }
            } else {
                for (int i = 0; i < profileInfo.components.Length; i++) {
                    components.Add(profileInfo.components[i]);
                }
            }

            for (int i = 0; i < hosts_.Length; i++) {
                BELRALIN.FSSLIOP.ProfileBody pb = new BELRALIN.FSSLIOP.ProfileBody();
                pb.fssliop_version = new BELRALIN.FSSLIOP.Version(profileInfo.major, profileInfo.minor);
                pb.host = hosts_[i];
                // Ports above the signed 16-bit range are stored in two's-complement form. For
                // example, port 40000 becomes 40000 - 65535 - 1 = -25536, which create_connectors
                // turns back into 40000.
                if (port_ >= 32768) {
                    pb.port = (short)(port_ - 65535L - 1L);
                } else {
                    pb.port = (short)port_;    
                }
                pb.object_key = profileInfo.key;
                pb.components = new OMG.IOP.TaggedComponent[components.Count];
                components.CopyTo(pb.components);

                // Each iteration grows the IOR's profile array by one and puts the new profile
                // last, so existing profiles keep their order and one profile is appended for each
                // host.
                int length = ior.value_Renamed.profiles.Length + 1;
                OMG.IOP.TaggedProfile[] profiles = new OMG.IOP.TaggedProfile[length];
                System.Array.Copy(ior.value_Renamed.profiles, 0, profiles, 0, ior.value_Renamed.profiles.Length);
                ior.value_Renamed.profiles = profiles;
                ior.value_Renamed.profiles[length - 1] = new OMG.IOP.TaggedProfile();
                ior.value_Renamed.profiles[length - 1].tag = tag();
                Buffer buffer = new Buffer();
                BELRALIN.CORBA.OutputStream bodyOut = new BELRALIN.CORBA.OutputStream(buffer);
                // The endian marker is written first so that a reader, such as create_connectors,
                // can call _OB_readEndian before decoding the body.
                bodyOut._OB_writeEndian();
                BELRALIN.FSSLIOP.ProfileBodyHelper.write(bodyOut, pb);
                // Only buffer.length() bytes are copied, so profile_data holds exactly the encoded
                // body.
                ior.value_Renamed.profiles[length - 1].profile_data = new byte[buffer.length()];
                System.Array.Copy(buffer.data(), 0, ior.value_Renamed.profiles[length - 1].profile_data, 0, buffer.length());
            }
        }
        
        public ProfileInfo[] get_local_profiles (OMG.IOP.IOR ior)
        {
            // Matches found for every host accumulate in the holder, starting from an empty array;
            // the result stays empty when nothing matches.
            ProfileInfoSeqHolder _p = new ProfileInfoSeqHolder ();
            _p.value_Renamed = new ProfileInfo [0];

            for (int i = 0; i < hosts_.Length; i++) {
                Util.extractAllProfileInfos(ior, _p, true, hosts_ [i], port_, true);
            }
            return _p.value_Renamed;
        }
        
        public BELRALIN.OCI.AcceptorInfo get_info () {
            return info_;
        }
        
        public Acceptor_impl (System.String[] hosts, int port, int backlog, BELRALIN.FSSL.ContextData context) {
            hosts_ = hosts;
            context_ = context;
            info_ = new AcceptorInfo_impl(this);

            // A backlog of 0 is replaced by 50.
            if (backlog == 0) {
                backlog = 50;
            }

            try {
                // This constructor listens on all local IPv4 interfaces, while localAddress_
                // records only the first DNS address of the machine's own name, for use by
                // connect_self.
                localAddress_ = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList[0];
            } catch (System.Exception e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577422) + ": " + e, 1330577422, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }

            try {
                System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Any, port);
                socket_ = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                socket_.Bind(ep);
                socket_.Listen(backlog);
                port_ = ((System.Net.IPEndPoint)socket_.LocalEndPoint).Port;
            } catch (System.IO.IOException e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577413) + ": " + e, 1330577413, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            } catch (System.Net.Sockets.SocketException e) {
                // On a socket error the partly created socket is closed and cleared before the
                // failure is reported.
                if (socket_ != null) {
                    socket_.Close();
                    socket_ = null;
                }
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577413) + ": " + e, 1330577413, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }
        }
        
        public Acceptor_impl (System.String address, System.String[] hosts, int port, int backlog, BELRALIN.FSSL.ContextData context) {
            hosts_ = hosts;
            context_ = context;
            info_ = new AcceptorInfo_impl(this);
            
            if (backlog == 0) {
                backlog = 50;
            }

            try {
                // Unlike the other constructor, this one resolves the given address and binds the
                // socket to that address alone. A failure to resolve the address and a failure to
                // bind get different minor codes.
                localAddress_ = System.Net.Dns.GetHostByName(address).AddressList[0];
            } catch (System.Exception e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577422) + ": " + e, 1330577422, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }
            
            try {
                System.Net.IPEndPoint ep = new System.Net.IPEndPoint(localAddress_, port);
                socket_ = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                socket_.Bind(ep);
                socket_.Listen(backlog);
                port_ = ((System.Net.IPEndPoint)socket_.LocalEndPoint).Port;
            } catch (System.IO.IOException e) {
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577413) + ": " + e, 1330577413, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            } catch (System.Net.Sockets.SocketException e) {
                if (socket_ != null) {
                    socket_.Close();
                    socket_ = null;
                }
                throw new OMG.CORBA.COMM_FAILURE(BELRALIN.OB.MinorCodes.describeCommFailure(1330577413) + ": " + e, 1330577413, OMG.CORBA.CompletionStatus.COMPLETED_NO);
            }
        }
        
        ~Acceptor_impl () {
            // close runs only while a socket is held, and no socket is held after an explicit
            // close.
            if (socket_ != null) {
                close();
            }
        }
    }
}
