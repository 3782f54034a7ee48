// ORB core: the OCI plug-in registries, the POA manager factory and the OCI current the FSSL plug-in joins through,
// and the connection GIOP messages travel on (a plain IIOP socket, or an OCI plug-in's transport).
namespace BusinessObjects.ThirdParty.BELRALIN.OBCORBA
{
	using System.Collections;
	using System.Net.Sockets;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.IOP;
	using BusinessObjects.ThirdParty.BELRALIN.OCI;
	using BusinessObjects.ThirdParty.BELRALIN.OBPortableServer;
	using BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage;
	using Connector = BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector;

	// Resolved as OCIConFactoryRegistry, OCIAccFactoryRegistry, POAManagerFactory and OCICurrent.
	internal sealed class OCI_impl : LocalObject, ConFactoryRegistry, AccFactoryRegistry, POAManagerFactory, Current
	{
		/// <summary>
		/// Initial reference names this object answers to, in the order of the interfaces it
		/// implements.
		/// </summary>
		internal static readonly string[] NAMES = {"OCIConFactoryRegistry", "OCIAccFactoryRegistry", "POAManagerFactory", "OCICurrent"};
		private ORB_impl orb_;
		private Hashtable conFactories_ = new Hashtable();
		private Hashtable accFactories_ = new Hashtable();
		/// <summary>
		/// Each thread has its own copy, null until set on that thread.
		/// </summary>
		[System.ThreadStatic]
		internal static TransportInfo current_;     // the transport of the request this thread dispatches

		internal OCI_impl(ORB_impl orb)
		{
			orb_ = orb;
		}

		/// <summary>
		/// The lock makes the check and the insert one step. A second factory with a taken id
		/// throws FactoryAlreadyExists and the first one stays.
		/// </summary>
		private static void add(Hashtable factories, int id, object factory)
		{
			lock (factories)
			{
				if (factories.ContainsKey(id))
					throw new FactoryAlreadyExists();
				factories[id] = factory;
			}
		}

		public void add_factory(ConFactory factory)
		{
			add(conFactories_, factory.id(), factory);
		}

		public void add_factory(AccFactory factory)
		{
			add(accFactories_, factory.id(), factory);
		}

		public TransportInfo get_oci_transport_info()
		{
			return current_;
		}

		// The root POA listens on the acceptors the configs name too; IIOP's (0x4F4F0001) is its own listener.
		public BusinessObjects.ThirdParty.OMG.PortableServer.POAManager create_poa_manager_with_config(string name, AcceptorConfig[] config)
		{
			// Always hands back the root POA's manager. An unknown acceptor id throws
			// NoSuchFactory while the acceptors before it are already listening.
			POA_impl poa = (POA_impl) orb_.resolve_initial_references("RootPOA");
			foreach (AcceptorConfig c in config)
			{
				if (c.id == 0x4F4F0001)
					continue;
				BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.AccFactory factory = (BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.AccFactory) accFactories_[c.id];
				if (factory == null)
					throw new NoSuchFactory();
				poa.listen(factory.create_acceptor(c.params_Renamed));
			}
			return poa.the_POAManager();
		}

		// The profile tag a reference's requests go by: a plug-in's, whose connector its policies (protocol, FSSL context) give,
		// with the pool its connections share; else IIOP's (0) unless the protocol policy names another plug-in (-1).
		internal int route(IOR ior, Delegate_impl d, out Connector connector, out string pool)
		{
			// 0x4F4F0002 is the protocol policy type, the one ProtocolPolicy_impl reports.
			Policy protocol = d.get_policy(null, 0x4F4F0002);
			Policy context = d.get_policy(null, BusinessObjects.ThirdParty.BELRALIN.FSSL.CONTEXT_POLICY_Fields.value_Renamed);
			ArrayList list = new ArrayList();
			if (protocol != null)
				list.Add(protocol);
			if (context != null)
				list.Add(context);
			// Only the policies the reference actually has are passed on.
			Policy[] policies = (Policy[]) list.ToArray(typeof(Policy));
			// The lock is held while connectors are created and tested. The first connector with a
			// usable profile wins, taken in Hashtable order.
			lock (conFactories_)
				foreach (BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConFactory factory in conFactories_.Values)
					foreach (Connector c in factory.create_connectors(ior, policies))
						if (c.get_usable_profiles(ior, policies).Length > 0)
						{
							connector = c;
							// Connections are pooled by connector id and context value; connector
							// A with context 5 gives "A/5/".
							pool = c.id() + "/" + ((BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicy) context).value_Renamed() + "/";
							return c.tag();
						}
			connector = null;
			pool = "";
			return protocol == null || ((BusinessObjects.ThirdParty.BELRALIN.OB.ProtocolPolicy) protocol).value_Renamed() == 0x4F4F0001 ? 0 : -1;
		}
	}

	/// <summary>
	/// Holds a fixed value, so copy returns the same object and destroy has nothing to free.
	/// </summary>
	internal sealed class ProtocolPolicy_impl : LocalObject, BusinessObjects.ThirdParty.BELRALIN.OB.ProtocolPolicy
	{
		private int value_;

		internal ProtocolPolicy_impl(int value_Renamed)
		{
			value_ = value_Renamed;
		}

		public int value_Renamed() { return value_; }
		public int policy_type() { return 0x4F4F0002; }
		public Policy copy() { return this; }
		public void destroy() {}
	}

	// Reads and writes as a socket does; a transport reads whole blocks (0: the peer closed it), bounded by the receive timeout.
	internal sealed class Connection
	{
		private Socket socket_;
		internal Transport transport_;
		private int timeout_;

		internal Connection(Socket socket)
		{
			socket_ = socket;
		}

		internal Connection(Transport transport)
		{
			transport_ = transport;
		}

		/// <summary>
		/// The socket applies the timeout itself. A transport keeps it for Receive, where 0 means
		/// waiting without limit.
		/// </summary>
		internal int ReceiveTimeout
		{
			set
			{
				if (socket_ != null)
					socket_.ReceiveTimeout = value;
				timeout_ = value;
			}
		}

		internal void Send(byte[] data)
		{
			if (socket_ != null)
				socket_.Send(data);
			else
				transport_.send(new Buffer(data, data.Length), true);
		}

		/// <summary>
		/// flags apply only on the socket path.
		/// </summary>
		internal int Receive(byte[] data, int off, int len, SocketFlags flags)
		{
			if (socket_ != null)
				return socket_.Receive(data, off, len, flags);
			// The buffer ends at off + len with its position at off, so the transport fills data
			// from off up to off + len. The count returned is how far the position moved: with off
			// 4 and len 8, a full read returns 8.
			Buffer buf = new Buffer(data, off + len);
			buf.pos(off);
			if (timeout_ > 0)
				transport_.receive_timeout(buf, timeout_);
			else if (!transport_.receive_detect(buf, true))
				return 0;
			return buf.pos() - off;
		}

		internal void Close()
		{
			if (socket_ != null)
				socket_.Close();
			else
				transport_.close();
		}
	}
}
