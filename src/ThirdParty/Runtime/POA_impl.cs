// ORB core: the root POA; it listens for IIOP on one address and hands each request to its servant's _invoke.
namespace BusinessObjects.ThirdParty.BELRALIN.OBPortableServer
{
	using System;
	using System.Collections;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.GIOP;
	using BusinessObjects.ThirdParty.OMG.IOP;
	using BusinessObjects.ThirdParty.OMG.PortableServer;
	using BusinessObjects.ThirdParty.BELRALIN.OBCORBA;
	using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
	using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;
	using Acceptor = BusinessObjects.ThirdParty.BELRALIN.OCI.Acceptor;

	/// <summary>
	/// Root POA. It keeps the active servants in a table keyed by object id and builds references
	/// that point at this POA's address. It also serves each TCP or OCI connection on its own
	/// background thread, handing every request to the servant found by its object key.
	/// </summary>
	internal sealed class POA_impl : LocalObject, POA
	{
		/// <summary>
		/// Used only to turn a built IOR into an object reference in id_to_reference.
		/// </summary>
		private ORB_impl orb_;
		private POAManager_impl manager_ = new POAManager_impl();
		/// <summary>
		/// Keys are Base64 strings because a byte[] key would compare by reference, so a request's
		/// freshly read object key would never find its servant.
		/// </summary>
		private Hashtable servants_ = new Hashtable();      // object key (Base64) -> Servant
		/// <summary>
		/// Stays null when the constructor gets a negative port; id_to_reference then writes no
		/// IIOP profile.
		/// </summary>
		private TcpListener listener_;
		private ArrayList acceptors_ = new ArrayList();     // OCI plug-ins' acceptors (FSSLIOP)
		private string host_;
		private int port_;
		/// <summary>
		/// Counter behind the generated ids; Interlocked keeps two concurrent activations from
		/// getting the same number.
		/// </summary>
		private int nextId_;

		internal POA_impl(ORB_impl orb, string host, int port)
		{
			orb_ = orb;
			host_ = host;
			// port_ stays 0 and no accept thread starts; only OCI acceptors added later through
			// listen can serve requests.
			if (port < 0)       // no IIOP listener
				return;
			listener_ = new TcpListener(IPAddress.Parse(host), port);
			listener_.Start();
			port_ = ((IPEndPoint) listener_.LocalEndpoint).Port;
			Thread t = new Thread(new ThreadStart(accept));
			// A background thread does not keep the process alive once the foreground threads end.
			t.IsBackground = true;
			t.Start();
		}

		public POAManager the_POAManager() { return manager_; }

		public byte[] activate_object(Servant p_servant)
		{
			// Ids come out as ASCII "OID1", "OID2" and so on. A caller that picked one of these
			// for activate_object_with_id earlier makes this call throw ObjectAlreadyActive.
			byte[] oid = System.Text.Encoding.ASCII.GetBytes("OID" + Interlocked.Increment(ref nextId_));
			activate_object_with_id(oid, p_servant);
			return oid;
		}

		public void activate_object_with_id(byte[] id, Servant p_servant)
		{
			// The lock makes the duplicate check and the insert one step, so two threads cannot
			// both activate the same id.
			lock (servants_)
			{
				if (servants_.ContainsKey(Convert.ToBase64String(id)))
					throw new BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage.ObjectAlreadyActive();
				servants_[Convert.ToBase64String(id)] = p_servant;
				// servant_to_reference and Servant._this_object rely on these two fields to find
				// the POA and the id again.
				p_servant.poa_ = this;
				p_servant.oid_ = id;
			}
		}

		public void deactivate_object(byte[] oid)
		{
			lock (servants_)
			{
				if (!servants_.ContainsKey(Convert.ToBase64String(oid)))
					throw new BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage.ObjectNotActive();
				// The servant keeps its poa_ and oid_, so a later servant_to_reference skips
				// activation and id_to_reference throws ObjectNotActive.
				servants_.Remove(Convert.ToBase64String(oid));
			}
		}

		public Object servant_to_reference(Servant p_servant)
		{
			// A servant that is inactive, or active on another POA, gets a fresh generated id
			// here.
			if (p_servant.poa_ != this)
				activate_object(p_servant);
			return id_to_reference(p_servant.oid_);
		}

		// A reference with an IIOP 1.0 profile (this POA's address and the object id as key) and the profiles of the OCI acceptors.
		public Object id_to_reference(byte[] oid)
		{
			Servant servant = (Servant) servants_[Convert.ToBase64String(oid)];
			if (servant == null)
				throw new BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage.ObjectNotActive();
			// The profile body is an encapsulation: endian flag, GIOP version 1.0, host string,
			// port, then the object key as a length-prefixed octet sequence.
			BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream body = new BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream(new Buffer());
			body._OB_writeEndian();
			VersionHelper.write(body, new BusinessObjects.ThirdParty.OMG.GIOP.Version(1, 0));
			body.write_string(host_);
			// The cast keeps the low 16 bits, so port 40000 becomes -25536, which has the same two
			// bytes as the unsigned 40000.
			body.write_ushort((short) port_);
			body.write_ulong(oid.Length);
			body.write_octet_array(oid, 0, oid.Length);
			// The type id is the first entry of the servant's _all_interfaces. Tag 0 is
			// TAG_INTERNET_IOP.
			IORHolder ior = new IORHolder(new IOR(servant._all_interfaces(this, oid)[0], listener_ == null ? new TaggedProfile[0] : new TaggedProfile[] {new TaggedProfile(0, body.toArray())}));
			BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo info = new BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo();
			info.key = oid;
			info.major = 1;
			// Each registered acceptor adds its own profile to the same IOR. An acceptor
			// registered later is missing from references built before it.
			lock (acceptors_)
				foreach (Acceptor acceptor in acceptors_)
					acceptor.add_profiles(info, ior);
			return ORB_impl.objectFromIOR(ior.value_Renamed, orb_);
		}

		/// <summary>
		/// Stopping the listener makes AcceptSocket throw, which ends accept(). Closing each
		/// acceptor ends its listen thread.
		/// </summary>
		internal void stop()
		{
			if (listener_ != null)
				listener_.Stop();
			lock (acceptors_)
				foreach (Acceptor acceptor in acceptors_)
					acceptor.close();
		}

		// Serves the connections an OCI plug-in's acceptor accepts; a failed accept (a refused handshake) drops only that one.
		internal void listen(Acceptor acceptor)
		{
			// Registering first puts this acceptor into every later reference and lets stop close
			// it.
			lock (acceptors_)
				acceptors_.Add(acceptor);
			Thread t = new Thread(delegate()
			{
				while (true)
				{
					try
					{
						// Each accepted transport gets its own serving thread, so a slow request
						// does not hold up other connections.
						Connection c = new Connection(acceptor.accept(true));
						Thread s = new Thread(delegate() { serve(c); });
						s.IsBackground = true;
						s.Start();
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException)
					{
					}
					catch (System.Exception)
					{
						return;     // the acceptor was closed
					}
				}
			});
			t.IsBackground = true;
			t.Start();
		}

		private void accept()
		{
			try
			{
				while (true)
				{
					Socket socket = listener_.AcceptSocket();
					// Turning off Nagle's algorithm sends small GIOP replies at once instead of
					// holding them back.
					socket.NoDelay = true;
					// socket is declared inside the loop, so each lambda captures its own
					// connection rather than the last one accepted.
					Thread t = new Thread(delegate() { serve(new Connection(socket)); });
					t.IsBackground = true;
					t.Start();
				}
			}
			catch (System.Exception)
			{
				// the listener was stopped
			}
		}

		// One connection: its requests one after the other, each reply sent before the next request is read.
		private void serve(Connection socket)
		{
			// Sets OCI_impl.current_ to the transport's info, or to null when there is no OCI
			// transport, before this connection's requests are dispatched.
			OCI_impl.current_ = socket.transport_ == null ? null : socket.transport_.get_info();
			try
			{
				byte type;
				BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream in_Renamed;
				// The loop ends on end of stream (receive returns null) or on a CloseConnection
				// message.
				while ((in_Renamed = GIOPMessage.receive(socket, out type)) != null && type != GIOPMessage.CloseConnection)
				{
					// Other message types get no reply and are dropped.
					if (type != GIOPMessage.Request)
						continue;
					RequestHeader_1_0 header = RequestHeader_1_0Helper.read(in_Renamed);
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream reply = dispatch(header, in_Renamed);
					// Oneway requests get no reply, even when the servant built one.
					if (header.response_expected && reply != null)
						GIOPMessage.send(socket, reply);
				}
			}
			catch (System.Exception)
			{
				// the connection broke or carried no GIOP: drop it
			}
			finally
			{
				// Runs on every exit, normal or failed, so no socket stays open.
				socket.Close();
			}
		}

		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream dispatch(RequestHeader_1_0 header, BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// The handler carries the request id, so every reply built below matches its request.
			ResponseHandler_impl handler = new ResponseHandler_impl(header.request_id);
			try
			{
				Servant servant = (Servant) servants_[Convert.ToBase64String(header.object_key)];
				BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed;
				// _non_existent is answered before the null check, so an unknown key gives a
				// normal reply of true instead of OBJECT_NOT_EXIST.
				if (header.operation == "_non_existent")
				{
					out_Renamed = handler.createReply();
					out_Renamed.write_boolean(servant == null);
					return out_Renamed;
				}
				if (servant == null)
					throw new OBJECT_NOT_EXIST("no object with this key", 0, CompletionStatus.COMPLETED_NO);
				// _is_a reads its one string argument and answers true only if that id is among
				// the servant's _all_interfaces.
				if (header.operation == "_is_a")
				{
					string id = in_Renamed.read_string();
					out_Renamed = handler.createReply();
					out_Renamed.write_boolean(Array.IndexOf(servant._all_interfaces(this, header.object_key), id) >= 0);
					return out_Renamed;
				}
				return ((InvokeHandler) servant)._invoke(header.operation, in_Renamed, handler);
			}
			catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
			{
				// The servant's own minor code and completion status go back to the client.
				return handler.createSystemExceptionReply(e);
			}
			catch (System.Exception e)
			{
				// Only the repository id, minor code and completion status are written, so the
				// exception text in the reason does not reach the client.
				return handler.createSystemExceptionReply(new UNKNOWN(e.ToString(), 0, CompletionStatus.COMPLETED_MAYBE));
			}
		}
	}

	// The root POA serves its servants from the start: no request waits for activate.
	internal sealed class POAManager_impl : LocalObject, POAManager
	{
		/// <summary>
		/// Nothing to switch on: dispatch never checks the manager's state.
		/// </summary>
		public void activate()
		{
		}
	}

	internal sealed class ResponseHandler_impl : ResponseHandler
	{
		private int requestId_;

		internal ResponseHandler_impl(int requestId)
		{
			requestId_ = requestId;
		}

		/// <summary>
		/// Starts a GIOP Reply message with a 1.0 reply header (no service contexts, this request
		/// id, the given status). The caller writes the body after it.
		/// </summary>
		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream reply(ReplyStatusType_1_2 status)
		{
			BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream out_Renamed = GIOPMessage.start(new BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream(new Buffer()), GIOPMessage.Reply);
			ReplyHeader_1_0Helper.write(out_Renamed, new ReplyHeader_1_0(new ServiceContext[0], requestId_, status));
			return out_Renamed;
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream createReply()
		{
			return reply(ReplyStatusType_1_2.NO_EXCEPTION);
		}

		/// <summary>
		/// The caller writes the user exception, starting with its repository id, after the header.
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream createExceptionReply()
		{
			return reply(ReplyStatusType_1_2.USER_EXCEPTION);
		}

		internal BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream createSystemExceptionReply(BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
		{
			// The body follows the GIOP system exception layout: repository id, minor code,
			// completion status as an unsigned long.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = reply(ReplyStatusType_1_2.SYSTEM_EXCEPTION);
			out_Renamed.write_string(e.repositoryId());
			out_Renamed.write_ulong(e.minor);
			out_Renamed.write_ulong(e.completed.value_Renamed());
			return out_Renamed;
		}
	}
}
