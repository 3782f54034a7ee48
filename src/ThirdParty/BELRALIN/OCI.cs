// The ORB core's Open Communications Interface (IDL:belralin.com/OCI), as the FSSLIOP plug-in uses it.
namespace BusinessObjects.ThirdParty.BELRALIN.OCI
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.IOP;

	/// <summary>Struct: a named plug-in parameter.</summary>
	public class Param : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// Declares the OCI types the FSSLIOP plug-in works with. Param pairs a name with an Any
		/// value, ProfileInfo holds the plug-in neutral profile fields, the exceptions carry
		/// repository ids, and the transport, acceptor, connector and factory interfaces each
		/// report an id and a tag. The FSSLIOP namespace narrows these info interfaces to add
		/// addresses, ports, cipher and certificate data, and connect or accept callbacks.
		/// AcceptorInfo_impl keeps its accept callbacks in one list guarded by a lock on itself,
		/// and _OB_callAcceptCB runs them for a transport's info. The helpers narrow a plain object
		/// to a typed reference.
		/// </summary>
		public string name;
		public Any value_Renamed;

		public Param()
		{
		}

		/// <summary>
		/// Stores the given Any as it is; IIOPConfig.param builds each new Param this way with a
		/// fresh Any from the ORB.
		/// </summary>
		public Param(string name, Any value_Renamed)
		{
			this.name = name;
			this.value_Renamed = value_Renamed;
		}
	}

	/// <summary>Struct: the plug-in neutral part of an IOR profile.</summary>
	public class ProfileInfo : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public byte[] key;
		public byte major;
		public byte minor;
		public int id;
		public int index;
		public TaggedComponent[] components;
	}

	/// <summary>
	/// This is a holder: the callee sets value_Renamed so that the caller sees the array after the
	/// call, which is the usual CORBA out-parameter mapping.
	/// </summary>
	public sealed class ProfileInfoSeqHolder
	{
		public ProfileInfo[] value_Renamed;
	}

	public class FactoryAlreadyExists : UserException
	{
		public FactoryAlreadyExists() : base("IDL:belralin.com/OCI/FactoryAlreadyExists:1.0")
		{
		}
	}

	public class NoSuchFactory : UserException
	{
		public NoSuchFactory() : base("IDL:belralin.com/OCI/NoSuchFactory:1.0")
		{
		}
	}

	public class InvalidParam : UserException
	{
		public Param param;
		public string reason;

		/// <summary>
		/// The reason is appended to the repository id in the exception message, and it is also
		/// kept in its own field along with the offending Param.
		/// </summary>
		public InvalidParam(Param param, string reason) : base("IDL:belralin.com/OCI/InvalidParam:1.0 " + reason)
		{
			this.param = param;
			this.reason = reason;
		}
	}

	public interface TransportInfo : Object
	{
		int id();
		int tag();
		string describe();
		ConnectorInfo connector_info();
		AcceptorInfo acceptor_info();
		void add_close_cb(CloseCB cb);
		void remove_close_cb(CloseCB cb);
	}

	public interface CloseCB : Object
	{
		void close_cb(TransportInfo info);
	}

	public interface TransportOperations
	{
		int id();
		int tag();
		int handle();
		void close();
		void shutdown();
		void receive(Buffer buf, bool block);
		bool receive_detect(Buffer buf, bool block);
		void receive_timeout(Buffer buf, int t);
		void send(Buffer buf, bool block);
		bool send_detect(Buffer buf, bool block);
		void send_timeout(Buffer buf, int t);
		TransportInfo get_info();
	}

	public interface Transport : TransportOperations, Object
	{
	}

	public interface ConnectorInfo : Object
	{
		int id();
		int tag();
		string describe();
	}

	public interface AcceptorInfo : Object
	{
		int id();
		int tag();
		string describe();
	}

	public interface Acceptor : Object
	{
		int id();
		int tag();
		int handle();
		void close();
		void listen();
		Transport accept(bool block);
		Transport connect_self();
		void add_profiles(ProfileInfo profileInfo, IORHolder ior);
		ProfileInfo[] get_local_profiles(IOR ior);
		AcceptorInfo get_info();
	}

	public interface ConFactoryInfo : Object
	{
		int id();
		int tag();
		string describe();
	}

	public interface ConFactory : Object
	{
		int id();
		int tag();
		ConFactoryInfo get_info();
	}

	public interface AccFactoryInfo : Object
	{
		int id();
		int tag();
		string describe();
	}

	public interface AccFactory : Object
	{
		int id();
		int tag();
		AccFactoryInfo get_info();
	}

	public interface ConFactoryRegistry : Object
	{
		void add_factory(ConFactory factory);
	}

	public interface AccFactoryRegistry : Object
	{
		void add_factory(AccFactory factory);
	}

	/// <summary>The OCI current: the transport of the request being dispatched.</summary>
	public interface Current : Object
	{
		TransportInfo get_oci_transport_info();
	}

	public class ConFactoryRegistryHelper
	{
		/// <summary>
		/// As with the other narrow helpers here, null passes through and a matching object is
		/// cast. Anything else throws BAD_PARAM instead of an InvalidCastException.
		/// </summary>
		public static ConFactoryRegistry narrow(Object val)
		{
			if (val != null && !(val is ConFactoryRegistry))
				throw new BAD_PARAM();
			return (ConFactoryRegistry)val;
		}
	}

	public class AccFactoryRegistryHelper
	{
		public static AccFactoryRegistry narrow(Object val)
		{
			if (val != null && !(val is AccFactoryRegistry))
				throw new BAD_PARAM();
			return (AccFactoryRegistry)val;
		}
	}

	public class CurrentHelper
	{
		public static Current narrow(Object val)
		{
			if (val != null && !(val is Current))
				throw new BAD_PARAM();
			return (Current)val;
		}
	}
}

// The FSSLIOP plug-in's own OCI interfaces (IDL:belralin.com/OCI/FSSLIOP).
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	using System.Net;
	using BusinessObjects.ThirdParty.OMG.IOP;

	public interface ConnectCB : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		void connect_cb(BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info);
	}

	public interface AcceptCB : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		void accept_cb(BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info);
	}

	public interface Connector : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		int id();
		int tag();
		BusinessObjects.ThirdParty.BELRALIN.OCI.Transport connect();
		BusinessObjects.ThirdParty.BELRALIN.OCI.Transport connect_timeout(int t);
		BusinessObjects.ThirdParty.BELRALIN.OCI.ProfileInfo[] get_usable_profiles(IOR ior, BusinessObjects.ThirdParty.OMG.CORBA.Policy[] policies);
		bool equal(Connector con);
		BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo get_info();
	}

	public interface ConnectorInfo : BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo
	{
		void add_connect_cb(ConnectCB cb);
		void remove_connect_cb(ConnectCB cb);
		IPAddress remote_addr();
		short remote_port();
	}

	public interface AcceptorInfo : BusinessObjects.ThirdParty.BELRALIN.OCI.AcceptorInfo
	{
		void add_accept_cb(AcceptCB cb);
		void remove_accept_cb(AcceptCB cb);
	}

	public interface TransportInfo : BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo
	{
		IPAddress addr();
		short port();
		IPAddress remote_addr();
		short remote_port();
		int negotiated_cipher();
		BusinessObjects.ThirdParty.BELRALIN.FSSL.Certificate[] certificate_chain();
	}

	public interface ConFactoryInfo : BusinessObjects.ThirdParty.BELRALIN.OCI.ConFactoryInfo
	{
		void add_connect_cb(ConnectCB cb);
		void remove_connect_cb(ConnectCB cb);
	}

	public interface ConFactory : BusinessObjects.ThirdParty.BELRALIN.OCI.ConFactory
	{
		Connector[] create_connectors(IOR ior, BusinessObjects.ThirdParty.OMG.CORBA.Policy[] policies);
		bool equivalent(IOR ior1, IOR ior2);
		int hash(IOR ior, int max);
	}

	public interface AccFactory : BusinessObjects.ThirdParty.BELRALIN.OCI.AccFactory
	{
		BusinessObjects.ThirdParty.BELRALIN.OCI.Acceptor create_acceptor(BusinessObjects.ThirdParty.BELRALIN.OCI.Param[] params_);
	}

	/// <summary>The acceptor's info: its accept callbacks, called for every accepted transport.</summary>
	internal sealed class AcceptorInfo_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, AcceptorInfo
	{
		private BusinessObjects.ThirdParty.BELRALIN.OCI.Acceptor acceptor_;
		/// <summary>
		/// Holds the registered AcceptCB objects in registration order. Every read or change of
		/// this list happens under lock(this).
		/// </summary>
		private System.Collections.ArrayList acceptCBVec_ = new System.Collections.ArrayList();

		internal AcceptorInfo_impl(BusinessObjects.ThirdParty.BELRALIN.OCI.Acceptor acceptor)
		{
			acceptor_ = acceptor;
		}

		/// <summary>
		/// id and tag return two different constants: TAG_FSSLIOP for id, and the FSSLIOP profile
		/// tag for tag.
		/// </summary>
		public int id()
		{
			return TAG_FSSLIOP_Fields.value_Renamed;
		}

		public int tag()
		{
			return BusinessObjects.ThirdParty.BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
		}

		public string describe()
		{
			return "id: TAG_FSSLIOP";
		}

		public void add_accept_cb(AcceptCB cb)
		{
			lock (this)
			{
				// Contains uses Equals, so registering the same callback twice leaves one entry,
				// and _OB_callAcceptCB calls it once.
				if (!acceptCBVec_.Contains(cb))
					acceptCBVec_.Add(cb);
			}
		}

		public void remove_accept_cb(AcceptCB cb)
		{
			lock (this)
			{
				// Removing a callback that was never added does nothing.
				acceptCBVec_.Remove(cb);
			}
		}

		internal void _OB_callAcceptCB(BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info)
		{
			// Callbacks run while the lock is held, so another thread's add or remove waits until
			// all of them have returned. A callback on the same thread re-enters the lock, but
			// adding or removing there changes the list during the foreach and throws
			// InvalidOperationException.
			lock (this)
			{
				foreach (AcceptCB cb in acceptCBVec_)
					cb.accept_cb(info);
			}
		}

		internal void _OB_destroy()
		{
			// Takes the same lock, so the reference is not dropped while callbacks run. The
			// callback list itself is kept.
			lock (this)
			{
				acceptor_ = null;
			}
		}
	}
}
