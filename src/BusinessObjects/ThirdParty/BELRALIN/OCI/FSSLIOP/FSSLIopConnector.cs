/*
 * Opens outgoing FSSLIOP connections to one fixed host and port. The host is resolved to its first
 * address and a TCP socket is connected, either directly in connect or on a helper thread with a
 * bounded wait in connect_timeout. Nagle is then turned off, and the FSSL context data wraps the
 * socket into a Transport_impl. Only after the transport exists are the connect callbacks held by
 * the paired ConnectorInfo_impl run, and a failing callback closes the transport again.
 * get_usable_profiles filters IOR profiles by protocol and context policies, and equal compares
 * endpoints by resolved address.
 */
using System;
using BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;
using BusinessObjects.ThirdParty.BELRALIN.OB;
using BusinessObjects.ThirdParty.BELRALIN.OCI;
using BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP;
using BusinessObjects.ThirdParty.OMG.CORBA;
using Net = System.Net;
using Sockets = System.Net.Sockets;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{

    /// <summary>
    /// Connector bound to a host_, port_ and FSSL context; it owns one ConnectorInfo_impl that
    /// points back at it and holds the connect callbacks.
    /// </summary>
    sealed class Connector_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector
	{
		/// <summary>
		/// host_ and port_ are internal because ConnectorInfo_impl and the ConnectTimeout thread
		/// read them directly; host_ is resolved again by each connect, connect_timeout and equal
		/// call rather than cached.
		/// </summary>
		internal string host_;
		internal int port_;
		/// <summary>
		/// Assigned only in the constructor; after close() detaches it, its remote_addr and
		/// remote_port throw NO_RESOURCES.
		/// </summary>
		private ConnectorInfo_impl info_;
		/// <summary>
		/// Wraps a connected plain socket into the secured stream through connect(socket), supplies
		/// the logger given to each transport, and provides the id that a context policy must
		/// match.
		/// </summary>
		private BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextData context_;
		/// <summary>
		/// Drops ConnectorInfo_impl's back reference to this connector; this object's own fields
		/// are left as they are.
		/// </summary>
		private void  close()
		{
			info_._OB_destroy();
		}

        /// <summary>
        /// id() is the value that get_usable_profiles compares a ProtocolPolicy against, while
        /// tag() returns a separate constant.
        /// </summary>
        public int id()
        {
            return BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TAG_FSSLIOP_Fields.value_Renamed;
        }

		public  int tag()
		{
			return BusinessObjects.ThirdParty.BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
		}

		/// <summary>
		/// Blocking connect with no time limit. Each stage has its own catch so the caller can tell
		/// which one failed: name resolution gives COMM_FAILURE, the TCP connect gives TRANSIENT,
		/// and setting NoDelay gives COMM_FAILURE with another minor code, all with COMPLETED_NO.
		/// </summary>
		public  Transport connect()
		{
            // Declared outside the try so the outer handlers can close a socket opened before a
            // later step threw.
            Sockets.Socket socket = null;
            try
            {
                Net.IPAddress address = null;
                try
                {
                    // Only the first address returned by the lookup is tried; no other address is
                    // attempted.
                    address = Net.Dns.GetHostByName(host_).AddressList[0];
                }
                catch (System.Exception ex)
                {
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(
                            1330577422)
                        + ": " + ex.ToString(),
                        1330577422,
                        CompletionStatus.COMPLETED_NO);
                }
                try
                {
                    Net.IPEndPoint endPoint = new Net.IPEndPoint(address, port_);
                    socket = new Sockets.Socket(Sockets.AddressFamily.InterNetwork, Sockets.SocketType.Stream, Sockets.ProtocolType.Tcp);
                    socket.Connect(endPoint);
                }
                catch (System.Exception ex)
                {
                    throw new TRANSIENT(MinorCodes.describeTransient(
                        1330577409)
                        + ": " + ex.ToString(),
                        1330577409,
                        CompletionStatus.COMPLETED_NO);
                }
                try
                {
                    // Disables Nagle's algorithm so small messages are sent at once instead of
                    // being held back to coalesce with later data.
                    socket.SetSocketOption(Sockets.SocketOptionLevel.Tcp, Sockets.SocketOptionName.NoDelay, 1);
                }
                catch (Sockets.SocketException ex)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(
                        1330577414) + ": " + ex.ToString(),
                        1330577414,
                        CompletionStatus.COMPLETED_NO);
                }
                Transport transport = null;
                try
                {
                    // If the secured wrap throws a CORBA system exception, the raw socket is
                    // closed here, because no transport owns it yet.
                    transport = new Transport_impl(this, context_.connect(socket), context_.logger());
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                    throw ex;
                }
                try
                {
                    // Callbacks run only once the transport exists so they receive its
                    // TransportInfo. If one throws, the transport, which now owns the socket, is
                    // closed instead of the bare socket, and the error propagates.
                    info_._OB_callConnectCB(transport.get_info());
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    transport.close();
                    throw ex;
                }
                return transport;
            }
            catch (System.SystemException ex)
            {
                // Any System.SystemException or ApplicationException escaping the steps above
                // closes the socket if one was created and is rethrown. IOExceptions from Close
                // are swallowed so the first error is the one the caller sees.
                if (socket != null)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                }
                throw ex;
            }
            catch (ApplicationException e)
            {
                if (socket != null)
                    try { socket.Close(); } catch (System.IO.IOException) { };
                throw e;
            }
        }
        /// <summary>
        /// Runs the TCP connect on its own thread so connect_timeout can stop waiting after t
        /// milliseconds. When the attempt ends, so_, ex_, finished_ and timeout_ are handed over
        /// under lock(this), and whichever thread takes the lock second decides who must close the
        /// socket.
        /// </summary>
        private class ConnectTimeout : SupportClassEBUS.ThreadClass
        {
            private BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl enclosingInstance;
            private BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextData m_contextData;
            private void  InitBlock(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private Net.IPAddress address_ = null;
            private Sockets.Socket so_ = null;
            /// <summary>
            /// Connect failure kept for the waiting thread; a SocketException is wrapped into an
            /// IOException so waitForConnect rethrows one exception type.
            /// </summary>
            private System.IO.IOException ex_ = null;
            /// <summary>
            /// Run sets finished_ only while timeout_ is false, and waitForConnect sets timeout_
            /// only while finished_ is false, both under the lock, so at most one of the two
            /// becomes true.
            /// </summary>
            private bool finished_ = false;
            private bool timeout_ = false;
            internal ConnectTimeout(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl enclosingInstance, Net.IPAddress address, BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextData contextData)
            {
                InitBlock(enclosingInstance);
                address_ = address;
                m_contextData = contextData;
            }
            public override void Run()
            {
                try
                {
                    Net.IPEndPoint endPoint = new Net.IPEndPoint(address_, Enclosing_Instance.port_);
                    so_ = new Sockets.Socket(Sockets.AddressFamily.InterNetwork, Sockets.SocketType.Stream, Sockets.ProtocolType.Tcp);
                    so_.Connect(endPoint);
                }
                catch (System.IO.IOException e)
                {
                    ex_ = e;
                }
                catch (Sockets.SocketException e)
                {
                    // The partly built socket is closed and cleared so that waitForConnect reports
                    // ex_ rather than returning a dead socket.
                    ex_ = new System.IO.IOException(e.Message, e);
                    if (so_ != null)
                        so_.Close();
                    so_ = null;
                }
                lock (this)
                {
                    // The waiter has already returned null, so nothing will pick this socket up
                    // and the thread closes it itself. Example: with t = 1000 and a connect that
                    // completes after 1500 ms, waitForConnect returned null at about 1000 ms with
                    // timeout_ set, and this branch closes the late socket.
                    if (timeout_)
                    {
                        if (so_ != null)
                        {
                            try
                            {
                                so_.Close();
                            }
                            catch (System.IO.IOException e)
                            {
                            }
                            so_ = null;
                        }
                    }
                    else
                    {
                        finished_ = true;
                        // Wakes waitForConnect if it is blocked in Monitor.Wait; if it has not
                        // started waiting yet, finished_ alone lets its loop skip the wait.
                        System.Threading.Monitor.Pulse(this);
                    }
                }
            }
            /// <summary>
            /// Returns the connected socket, or null on timeout, or throws the captured
            /// IOException; if neither a socket nor an error is present it throws
            /// ApplicationException.
            /// </summary>
            internal virtual Sockets.Socket waitForConnect(int t)
            {
                lock (this)
                {
                    while (!finished_)
                    {
                        try
                        {
                            // Wait releases the lock while blocked so Run can take it to publish
                            // its result; both a Pulse and the elapsed period return here.
                            System.Threading.Monitor.Wait(this, TimeSpan.FromMilliseconds(t));
                        }
                        catch (System.Threading.ThreadInterruptedException e)
                        {
                            // An interrupted wait starts over with a fresh full period of t
                            // milliseconds.
                            continue;
                        }
                        if (!finished_)
                        {
                            // Giving up while holding the lock ensures that a later Run sees
                            // timeout_ and closes its socket itself.
                            timeout_ = true;
                            return null;
                        }
                    }
                    if (so_ != null)
                        return so_;
                    if (ex_ != null)
                        throw ex_;
                    throw new System.ApplicationException();
                }
            }
        }
        /// <summary>
        /// Same sequence as connect, except that the TCP connect runs on a ConnectTimeout thread.
        /// When t milliseconds pass without a result, this returns null instead of throwing, so
        /// callers must check for null. Any exception from the connect stage, including the
        /// IOException or ApplicationException from waitForConnect, becomes TRANSIENT.
        /// </summary>
        public Transport connect_timeout(int t)
        {
            Sockets.Socket socket = null;
            try
            {
                Net.IPAddress address = null;
                try
                {
                    address = Net.Dns.GetHostByName(host_).AddressList[0];
                }
                catch (System.Exception ex)
                {
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(
                            1330577422)
                        + ": " + ex.ToString(),
                        1330577422,
                        CompletionStatus.COMPLETED_NO);
                }
                try
                {
                    ConnectTimeout ct = new ConnectTimeout(this, address, context_);
                    ct.Start();
                    socket = ct.waitForConnect(t);
                    // A timed-out attempt returns before NoDelay, transport creation or callbacks,
                    // and leaves the late socket to the helper thread.
                    if (socket == null)
                        return null;
                }
                catch (System.Exception ex)
                {
                    throw new TRANSIENT(MinorCodes.describeTransient(
                        1330577409)
                        + ": " + ex.ToString(),
                        1330577409,
                        CompletionStatus.COMPLETED_NO);
                }
                try
                {
                    socket.SetSocketOption(Sockets.SocketOptionLevel.Tcp, Sockets.SocketOptionName.NoDelay, 1);
                }
                catch (Sockets.SocketException ex)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(
                        1330577414) + ": " + ex.ToString(),
                        1330577414,
                        CompletionStatus.COMPLETED_NO);
                }
                Transport transport = null;
                try
                {
                    transport = new Transport_impl(this, context_.connect(socket), context_.logger());
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                    throw ex;
                }
                BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo ti = transport.get_info();
                try
                {
                    info_._OB_callConnectCB(ti);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    transport.close();
                    throw ex;
                }
                return transport;
            }
            catch (System.SystemException ex)
            {
                if (socket != null)
                {
                    try { socket.Close(); }
                    catch (System.IO.IOException) { }
                }
                throw ex;
            }
            catch (ApplicationException e)
            {
                if (socket != null)
                    try { socket.Close(); } catch (System.IO.IOException) { };
                throw e;
            }
        }

        /// <summary>
        /// Returns an empty array if a ProtocolPolicy names a protocol other than id(), if a
        /// context policy names a context other than context_.id(), or if no context policy is
        /// present at all. Only otherwise are profiles collected by Util.extractAllProfileInfos,
        /// which is given host_ and port_. Example: policies holding only a matching ProtocolPolicy
        /// still yield zero profiles, because context_policy stays null. policies must be non-null.
        /// </summary>
        public ProfileInfo[] get_usable_profiles(BusinessObjects.ThirdParty.OMG.IOP.IOR ior, BusinessObjects.ThirdParty.OMG.CORBA.Policy[] policies)
		{
			BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicy context_policy = null;
			for (int i = 0; i < policies.Length; i++)
			{
                // A policy of this type is narrowed with ProtocolPolicyHelper and treated as the
                // protocol policy.
                if (policies[i].policy_type() == 1330577410)
				{
					BusinessObjects.ThirdParty.BELRALIN.OB.ProtocolPolicy protocol_policy = BusinessObjects.ThirdParty.BELRALIN.OB.ProtocolPolicyHelper.narrow(policies[i]);
					if (protocol_policy.value_Renamed() != id())
						return new BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo[0];
				}
				else if (policies[i].policy_type() == BusinessObjects.ThirdParty.BELRALIN.FSSL.CONTEXT_POLICY_Fields.value_Renamed)
				{
                    context_policy = ContextPolicyHelper.narrow(policies[i]);
                    if (context_policy.value_Renamed() != context_.id())
						return new BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo[0];
				}
			}
			if (context_policy == null)
				return new BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo[0];
			
			ProfileInfoSeqHolder holder = new ProfileInfoSeqHolder();
			holder.value_Renamed = new ProfileInfo[0];
			Util.extractAllProfileInfos(ior, holder, true, host_, port_, false);
			return holder.value_Renamed;
		}
		
		/// <summary>
		/// Two connectors are equal when their ports match and their hosts are either the same
		/// string or resolve to the same first address. A different Connector implementation or any
		/// resolution error yields false. Example: two names on port 9000 that both resolve first
		/// to one address are equal, while the same host on ports 9000 and 9001 is not. con must
		/// not be null.
		/// </summary>
		public  bool equal(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector con)
		{
			Connector_impl conImpl = null;
			try
			{
				conImpl = (Connector_impl) con;
			}
			catch (System.InvalidCastException ex)
			{
				return false;
			}
			
			if (port_ != conImpl.port_)
				return false;
			// Identical host strings skip the DNS lookups entirely.
			if (!host_.Equals(conImpl.host_))
			{
				try
				{ 
					Net.IPAddress thisAddress = Net.Dns.Resolve(host_).AddressList[0];
					Net.IPAddress otherAddress = Net.Dns.Resolve(conImpl.host_).AddressList[0];
					if (!thisAddress.Equals(otherAddress))
						return false;
				}
				catch (System.Exception e)
				{
					return false;
				}
			}
			
			return true;
		}
		
		public  BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo get_info()
		{
			return info_;
		}
		
		/// <summary>
		/// The ConnectorInfo_impl gets a back reference to this connector and copies the callback
		/// array into its own list; cbs must be non-null.
		/// </summary>
		public Connector_impl(string host, int port, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB[] cbs, BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextData context)
		{
			host_ = host;
			port_ = port;
            context_ = context;
			info_ = new ConnectorInfo_impl(this, cbs);
		}
	}
	
}
