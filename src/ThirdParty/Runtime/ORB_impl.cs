// ORB core: the BELRALIN ORB (IIOP client over GIOP 1.0, IOR strings, policies, initial references).
namespace BusinessObjects.ThirdParty.BELRALIN.OB
{
	public interface Logger
	{
		void info(string msg);
		void error(string msg);
		void warning(string msg);
		void trace(string category, string msg);
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.CORBA
{
	public abstract class ORB : BusinessObjects.ThirdParty.OMG.CORBA.ORB
	{
		public abstract System.Collections.Specialized.NameValueCollection properties();
		public abstract BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger();
		public abstract void register_initial_reference(string name, BusinessObjects.ThirdParty.OMG.CORBA.Object obj);
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.OBCORBA
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Net.Sockets;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.GIOP;
	using BusinessObjects.ThirdParty.OMG.IOP;
	using InputStream = BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream;
	using OutputStream = BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream;
	using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;
	using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;

	/// <summary>
	/// The client side of the ORB. It holds the initial references, a pool of idle connections
	/// keyed by route prefix plus "host:port", a request id counter and the event that run waits
	/// on. Delegate_impl draws on nextRequestId, connect and release for every call.
	/// </summary>
	public sealed class ORB_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB
	{
		internal const int TIMEOUT_POLICY_ID = 0x4F4F0005;
		private NameValueCollection properties_;
		private BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger_;
		/// <summary>
		/// Maps names to references. It is also the lock for register and resolve, so the root POA
		/// is created at most once.
		/// </summary>
		private Hashtable initialReferences_ = new Hashtable();
		/// <summary>
		/// A Stack, so the connection released last is the first reused.
		/// </summary>
		private Hashtable idle_ = new Hashtable();       // "host:port" -> Stack of idle connections
		/// <summary>
		/// Incremented atomically before each use, so the first request carries id 1.
		/// </summary>
		private int requestId_;
		/// <summary>
		/// A manual-reset event: once shutdown sets it, it stays set, so every waiting and later
		/// run returns.
		/// </summary>
		private System.Threading.ManualResetEvent shutdown_ = new System.Threading.ManualResetEvent(false);
		/// <summary>
		/// Created on the first resolve of "RootPOA", not at startup.
		/// </summary>
		private BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POA_impl rootPOA_;
		internal PolicyManager_impl policyManager_ = new PolicyManager_impl();
		internal OCI_impl oci_;

		private ORB_impl(NameValueCollection props, BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger)
		{
			// The caller's collection is copied, so changing it after init does not change this
			// ORB's properties.
			properties_ = props == null ? new NameValueCollection() : new NameValueCollection(props);
			logger_ = logger == null ? new Logger_impl() : logger;
			// Names entered here cannot be replaced later, because register_initial_reference
			// rejects any name already present.
			initialReferences_["ORBPolicyManager"] = policyManager_;
			oci_ = new OCI_impl(this);
			// One OCI_impl instance answers under every name in OCI_impl.NAMES.
			foreach (string name in OCI_impl.NAMES)
				initialReferences_[name] = oci_;
		}

		// The ORB a process makes with its properties (belralin.iiop.port/host, belralin.orb.init_iiop); it becomes ORB.init()'s ORB.
		public static BusinessObjects.ThirdParty.OMG.CORBA.ORB init(string[] args, NameValueCollection props, BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger)
		{
			ORB_impl orb = new ORB_impl(props, logger);
			// objectFromIOR(IOR) casts what ORB.init() returns to ORB_impl.
			BusinessObjects.ThirdParty.OMG.CORBA.ORB.setSingleton(orb, null);
			return orb;
		}

		public override NameValueCollection properties()
		{
			return properties_;
		}

		public override BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger()
		{
			return logger_;
		}

		public override void register_initial_reference(string name, Object obj)
		{
			lock (initialReferences_)
			{
				// A second registration of a name throws InvalidName. This also applies to the
				// preset names and to "RootPOA" once it exists.
				if (initialReferences_.ContainsKey(name))
					throw new BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName();
				initialReferences_[name] = obj;
			}
		}

		public override Object resolve_initial_references(string object_name)
		{
			lock (initialReferences_)
			{
				// Port choice: an init_iiop of "client" or "none" gives -1. Otherwise a missing
				// belralin.iiop.port gives 0, and a set one is parsed, so "2809" gives 2809. A
				// value that is not a number makes Int32.Parse throw FormatException. The host
				// defaults to 127.0.0.1.
				if (object_name == "RootPOA" && rootPOA_ == null)
				{
					string mode = properties_["belralin.orb.init_iiop"];
					string port = properties_["belralin.iiop.port"];
					// with the IIOP server side off, the root POA listens only on the acceptors of OCI plug-ins
					rootPOA_ = new BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POA_impl(this, properties_["belralin.iiop.host"] ?? "127.0.0.1", mode == "client" || mode == "none" ? -1 : port == null ? 0 : Int32.Parse(port));
					initialReferences_["RootPOA"] = rootPOA_;
				}
				Object obj = (Object) initialReferences_[object_name];
				// An unknown name finds null in the Hashtable and is reported as InvalidName
				// carrying that name.
				if (obj == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName(object_name);
				return obj;
			}
		}

		public override string object_to_string(Object obj)
		{
			OutputStream out_Renamed = new OutputStream(new Buffer());
			// The endian flag comes first, so the bytes form a CDR encapsulation that
			// string_to_object reads back with _OB_readEndian.
			out_Renamed._OB_writeEndian();
			IORHelper.write(out_Renamed, ior(obj));
			// Hex-encodes the bytes in lowercase without separators: the bytes 00 AB become
			// "IOR:00ab".
			return "IOR:" + BitConverter.ToString(out_Renamed.toArray()).Replace("-", "").ToLower();
		}

		public override Object string_to_object(string str)
		{
			// Accepts the prefix in any case, an even total length (the 4-character prefix leaves
			// an even hex part) and hex digits only. Anything else throws BAD_PARAM.
			if (str == null || !str.StartsWith("IOR:", StringComparison.OrdinalIgnoreCase) || str.Length % 2 != 0 || !System.Text.RegularExpressions.Regex.IsMatch(str.Substring(4), "^[0-9a-fA-F]*\\z"))
				throw new BAD_PARAM("not an IOR string: " + str);
			// Two hex digits per byte, less the 2 bytes the prefix's 4 characters count for:
			// "IOR:00ab" has length 8 and gives 2 bytes.
			byte[] data = new byte[str.Length / 2 - 2];
			for (int i = 0; i < data.Length; i++)
				data[i] = Convert.ToByte(str.Substring(4 + 2 * i, 2), 16);
			InputStream in_Renamed = InputStream.of(data, data.Length);
			in_Renamed._OB_readEndian();
			// An IOR without profiles comes back as a null reference.
			return objectFromIOR(IORHelper.read(in_Renamed), this);
		}

		// The IOR a reference stands for (null: the null IOR).
		internal static IOR ior(Object obj)
		{
			// An empty type id and no profiles, which objectFromIOR maps back to null.
			if (obj == null)
				return new IOR("", new TaggedProfile[0]);
			ObjectImpl impl = obj as ObjectImpl;
			// Only references whose delegate is a Delegate_impl can be marshalled. A LocalObject,
			// such as Policy_impl, is not an ObjectImpl and so throws MARSHAL here.
			if (impl == null || !(impl._get_delegate() is Delegate_impl))
				throw new MARSHAL("not a remote object reference: " + obj.GetType());
			return ((Delegate_impl) impl._get_delegate()).ior_;
		}

		internal static Object objectFromIOR(IOR ior)
		{
			return objectFromIOR(ior, (ORB_impl) ORB.init());
		}

		internal static Object objectFromIOR(IOR ior, ORB_impl orb)
		{
			if (ior.profiles.Length == 0)
				return null;
			// The new delegate starts without policy overrides. Its constructor calls target,
			// which throws INV_OBJREF when no profile fits the route.
			return new ObjectRef(ior.type_id, new Delegate_impl(orb, ior, null));
		}

		public override Policy create_policy(int type, Any val)
		{
			switch (type)
			{
				case TIMEOUT_POLICY_ID:     // request timeout in ms
				case 0x4F4F0008:            // buffer size
					// The Any must hold a ulong, which is stored as the policy's single int value.
					return new Policy_impl(type, val.extract_ulong());
				case 0x4F4F0003:            // no compression
					// The boolean is stored as 1 or 0 in the same int field.
					return new Policy_impl(type, val.extract_boolean() ? 1 : 0);
				case 0x4F4F0002:            // the OCI plug-in requests must go by
					return new ProtocolPolicy_impl(val.extract_ulong());
			}
			// Any other policy type throws PolicyError with reason 0.
			throw new PolicyError(0);
		}

		internal int nextRequestId()
		{
			// Atomic, so concurrent requests get distinct ids, which invoke matches against the
			// reply's request_id.
			return System.Threading.Interlocked.Increment(ref requestId_);
		}

		// An idle connection of the pool (reused), else a new one to host:port, through the OCI plug-in's connector if one is given.
		internal Connection connect(string pool, string host, int port, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector connector, out bool reused)
		{
			// Only the pool lookup is locked. A new connection is opened outside the lock, so a
			// slow connect does not hold up other threads' use of the pool.
			lock (idle_)
			{
				Stack s = (Stack) idle_[pool];
				// reused tells invoke that a failure may come from a connection the server has
				// since closed, and can therefore be retried.
				reused = s != null && s.Count > 0;
				if (reused)
					return (Connection) s.Pop();
			}
			if (connector != null)
				return new Connection(connector.connect());
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				// An IPv4 TCP socket with Nagle's algorithm off, so small GIOP messages go out at
				// once.
				socket.NoDelay = true;
				socket.Connect(host, port);
			}
			catch (SocketException e)
			{
				socket.Close();
				// COMPLETED_NO, because nothing was sent before the connect failed.
				throw new TRANSIENT("cannot connect to " + host + ":" + port + ": " + e.Message, 0, CompletionStatus.COMPLETED_NO);
			}
			return new Connection(socket);
		}

		internal void release(string pool, Connection socket)
		{
			lock (idle_)
			{
				Stack s = (Stack) idle_[pool];
				// The stack for a pool is created on its first release.
				if (s == null)
					idle_[pool] = s = new Stack();
				s.Push(socket);
			}
		}

		public override void run()
		{
			// Blocks the calling thread until shutdown sets the event.
			shutdown_.WaitOne();
		}

		public override void shutdown(bool wait_for_completion)
		{
			// The root POA is stopped only if resolve_initial_references ever created it.
			if (rootPOA_ != null)
				rootPOA_.stop();
			shutdown_.Set();
		}

		public override void destroy()
		{
			shutdown(false);
			setSingleton(null, this);
			lock (idle_)
			{
				// Closes each connection idle in the pool. Connections in use at that moment are
				// not in the pool and are not closed here.
				foreach (Stack s in idle_.Values)
					foreach (Connection socket in s)
						socket.Close();
				idle_.Clear();
			}
		}

		/// <summary>
		/// The default when init is given no logger. Each level maps to the matching
		/// System.Diagnostics.Trace call, and trace's category is passed as Trace.WriteLine's
		/// category.
		/// </summary>
		private sealed class Logger_impl : BusinessObjects.ThirdParty.BELRALIN.OB.Logger
		{
			public void info(string msg) { System.Diagnostics.Trace.TraceInformation(msg); }
			public void error(string msg) { System.Diagnostics.Trace.TraceError(msg); }
			public void warning(string msg) { System.Diagnostics.Trace.TraceWarning(msg); }
			public void trace(string category, string msg) { System.Diagnostics.Trace.WriteLine(msg, category); }
		}
	}

	// GIOP 1.0 messages on a socket.
	internal sealed class GIOPMessage
	{
		internal const byte Request = 0, Reply = 1, CloseConnection = 5, MessageError = 6;

		// A message of the given type, its header's size still to be set by send.
		internal static OutputStream start(OutputStream out_Renamed, byte type)
		{
			// Writes the 12-byte header: the "GIOP" magic, version 1.0, byte order false
			// (big-endian, as the encoder writes) and the type. The size is 0 here. The stream
			// must be empty, because send patches bytes 8 to 11.
			MessageHeader_1_0Helper.write(out_Renamed, new MessageHeader_1_0(new char[] {'G', 'I', 'O', 'P'}, new BusinessObjects.ThirdParty.OMG.GIOP.Version(1, 0), false, type, 0));
			return out_Renamed;
		}

		internal static void send(Connection socket, BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream message)
		{
			byte[] data = message.toArray();
			// The size excludes the 12 header bytes and is written big-endian at offsets 8 to 11.
			// A 40-byte message gives size 28, that is 00 00 00 1C.
			int size = data.Length - 12;
			for (int i = 0; i < 4; i++)
				data[8 + i] = (byte) (size >> (24 - 8 * i));
			socket.Send(data);
		}

		// The next message, its stream standing after the header; null when the peer closed the connection.
		internal static InputStream receive(Connection socket, out byte type)
		{
			byte[] header = new byte[12];
			type = 0;
			// With eofAllowed, a close before the first header byte returns null. A close midway
			// through the header throws COMM_FAILURE.
			if (!fill(socket, header, 0, 12, true))
				return null;
			// Byte 6 of the header is the byte-order flag, where nonzero means little-endian. The
			// stream swaps bytes when the sender's order differs from the host's.
			bool little = header[6] != 0;
			MessageHeader_1_0 h = MessageHeader_1_0Helper.read(new InputStream(new Buffer(header, 12), 0, BitConverter.IsLittleEndian != little));
			if (new string(h.magic) != "GIOP" || h.GIOP_version.major != 1)
				throw new COMM_FAILURE("not a GIOP 1.x message", 0, CompletionStatus.COMPLETED_MAYBE);
			byte[] data = new byte[12 + h.message_size];
			Array.Copy(header, data, 12);
			// The body follows the copied header in one buffer, so CDR alignment stays counted
			// from the message start.
			fill(socket, data, 12, h.message_size, false);
			type = h.message_type;
			InputStream in_Renamed = new InputStream(new Buffer(data, data.Length), 0, BitConverter.IsLittleEndian != little);
			// The stream is positioned past the header, so the caller reads the reply header next.
			in_Renamed.buf_.pos_ = 12;
			return in_Renamed;
		}

		private static bool fill(Connection socket, byte[] data, int off, int len, bool eofAllowed)
		{
			// Receive may return fewer bytes than asked for, so the loop continues until len bytes
			// have arrived. A return of 0 means the peer closed the connection.
			for (int n = 0; n < len; )
			{
				int r = socket.Receive(data, off + n, len - n, SocketFlags.None);
				if (r == 0)
				{
					if (n == 0 && eofAllowed)
						return false;
					throw new COMM_FAILURE("connection closed by peer", 0, CompletionStatus.COMPLETED_MAYBE);
				}
				n += r;
			}
			return true;
		}
	}

	// A request under construction.
	internal sealed class RequestStream : OutputStream
	{
		/// <summary>
		/// invoke checks the reply's request_id against this value. responseExpected_ decides
		/// whether invoke waits for a reply.
		/// </summary>
		internal int requestId_;
		internal bool responseExpected_;

		internal RequestStream(int requestId, bool responseExpected) : base(new Buffer())
		{
			requestId_ = requestId;
			responseExpected_ = responseExpected;
		}
	}

	// A reference that no stub has narrowed yet.
	internal sealed class ObjectRef : ObjectImpl
	{
		private string[] ids_;

		internal ObjectRef(string typeId, BusinessObjects.ThirdParty.OMG.CORBA.portable.Delegate d)
		{
			// Holds the IOR's type id, or nothing when it is empty. Delegate_impl.is_a checks
			// these ids before asking the server.
			ids_ = typeId == null || typeId.Length == 0 ? new string[0] : new string[] {typeId};
			_set_delegate(d);
		}

		public override string[] _ids()
		{
			return ids_;
		}
	}

	// Sends a reference's requests over IIOP to the address of its IOR's first IIOP profile.
	internal sealed class Delegate_impl : BusinessObjects.ThirdParty.OMG.CORBA.portable.Delegate
	{
		private ORB_impl orb_;
		internal IOR ior_;
		/// <summary>
		/// host_, port_, key_, ior_, connector_ and pool_ change together under lock(this), both in
		/// target and on a location forward. Readers copy them under the same lock.
		/// </summary>
		private string host_;
		private int port_;
		private byte[] key_;
		private Policy[] policies_;
		private BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector connector_;     // an OCI plug-in's, else plain IIOP
		private string pool_;                   // the idle connections this reference's requests share

		internal Delegate_impl(ORB_impl orb, IOR ior, Policy[] policies)
		{
			orb_ = orb;
			policies_ = policies == null ? new Policy[0] : policies;
			target(ior);
		}

		private void target(IOR ior)
		{
			BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector connector;
			string pool;
			// The OCI route picks the profile tag, the connector and the pool prefix for this IOR.
			int tag = orb_.oci_.route(ior, this, out connector, out pool);     // an OCI plug-in's profile, else TAG_INTERNET_IOP
			foreach (TaggedProfile p in ior.profiles)
			{
				if (p.tag != tag)
					continue;
				// Each profile body is its own encapsulation: endian flag, version, host, port and
				// object key.
				InputStream in_Renamed = InputStream.of(p.profile_data, p.profile_data.Length);
				in_Renamed._OB_readEndian();
				BusinessObjects.ThirdParty.OMG.GIOP.VersionHelper.read(in_Renamed);
				string host = in_Renamed.read_string();
				// The mask turns the 16-bit value into 0 to 65535, so a raw -1 becomes 65535.
				int port = in_Renamed.read_ushort() & 0xffff;
				byte[] key = new byte[in_Renamed.read_ulong()];
				in_Renamed.read_octet_array(key, 0, key.Length);
				lock (this)
				{
					ior_ = ior;
					host_ = host;
					port_ = port;
					key_ = key;
					connector_ = connector;
					// The prefix plus "host:port" means only references with the same route and
					// address share pooled connections.
					pool_ = pool + host + ":" + port;
				}
				return;
			}
			// Reached when no profile carries the chosen tag. The fields keep their earlier
			// values.
			throw new INV_OBJREF("no usable profile in the IOR of " + ior.type_id);
		}

		public override bool is_a(Object self, string repository_id)
		{
			// Matches the reference's own type id or the base Object id locally. Otherwise it asks
			// the server with "_is_a".
			if (Array.IndexOf(((ObjectImpl) self)._ids(), repository_id) >= 0 || repository_id == "IDL:omg.org/CORBA/Object:1.0")
				return true;
			// invoke throws RemarshalException after a stale pooled connection or a location
			// forward. The loop then builds the request again on a fresh connection or at the new
			// address.
			while (true)
			{
				try
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = request(self, "_is_a", true);
					out_Renamed.write_string(repository_id);
					return invoke(self, out_Renamed).read_boolean();
				}
				catch (RemarshalException)
				{
				}
			}
		}

		public override bool non_existent(Object self)
		{
			while (true)
			{
				try
				{
					return invoke(self, request(self, "_non_existent", true)).read_boolean();
				}
				catch (RemarshalException)
				{
				}
				catch (OBJECT_NOT_EXIST)
				{
					// The server's OBJECT_NOT_EXIST counts as "does not exist" rather than as an
					// error.
					return true;
				}
			}
		}

		public override bool is_equivalent(Object self, Object rhs)
		{
			ObjectImpl other = rhs as ObjectImpl;
			Delegate_impl d = other == null ? null : other._get_delegate() as Delegate_impl;
			// Compares host, port and key bytes only. Type ids and other profiles are not
			// compared, and a reference without a Delegate_impl is never equivalent.
			return d != null && d.host_ == host_ && d.port_ == port_ && System.Linq.Enumerable.SequenceEqual(d.key_, key_);
		}

		public override int hash(Object self, int max)
		{
			// Folds the port and the key bytes with factor 31, then takes an unsigned modulo by
			// max+1. Port 1 and key {2} give 33, and with max 9 the result is 3.
			int h = port_;
			foreach (byte b in key_)
				h = h * 31 + b;
			return (int) ((uint) h % ((uint) max + 1));
		}

		public override Policy get_policy(Object self, int policy_type)
		{
			// The reference's own overrides come first, then the ORB-wide policy manager. When
			// neither has the type, the result is null.
			foreach (Policy p in policies_)
				if (p.policy_type() == policy_type)
					return p;
			return orb_.policyManager_.get(policy_type);
		}

		public override Object set_policy_override(Object self, Policy[] policies, SetOverrideType set_add)
		{
			ArrayList list = new ArrayList();
			// SET_OVERRIDE starts from an empty list and drops every earlier override.
			// ADD_OVERRIDE keeps them, but a new policy of the same type replaces the old one.
			if (set_add == SetOverrideType.ADD_OVERRIDE)
				list.AddRange(policies_);
			PolicyManager_impl.merge(list, policies);
			// Returns a new reference. This one keeps its policies.
			return new ObjectRef(ior_.type_id, new Delegate_impl(orb_, ior_, (Policy[]) list.ToArray(typeof(Policy))));
		}

		public override BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream request(Object self, string operation, bool responseExpected)
		{
			// Each call takes a fresh id, so a remarshalled retry goes out under a new id.
			RequestStream out_Renamed = new RequestStream(orb_.nextRequestId(), responseExpected);
			GIOPMessage.start(out_Renamed, GIOPMessage.Request);
			lock (this)
				RequestHeader_1_0Helper.write(out_Renamed, new RequestHeader_1_0(new ServiceContext[0], out_Renamed.requestId_, responseExpected, key_, operation, null));
			return out_Renamed;
		}

		// Sends the request; for a reply, reads it and returns its body, or throws what it carries.
		public override BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream invoke(Object self, BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output)
		{
			RequestStream request = (RequestStream) output;
			string host, pool;
			int port;
			BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector connector;
			lock (this)
			{
				host = host_;
				port = port_;
				pool = pool_;
				connector = connector_;
			}
			// The timeout policy's value sets ReceiveTimeout in milliseconds. Without the policy
			// the timeout is 0, which blocks without limit.
			Policy timeout = get_policy(self, ORB_impl.TIMEOUT_POLICY_ID);
			bool reused;
			Connection socket = orb_.connect(pool, host, port, connector, out reused);
			InputStream in_Renamed = null;
			byte type = 0;
			try
			{
				socket.ReceiveTimeout = timeout == null ? 0 : ((Policy_impl) timeout).value_;
				GIOPMessage.send(socket, request);
				if (!request.responseExpected_)
				{
					// A oneway request returns its connection to the pool right after sending and
					// gives the caller null.
					orb_.release(pool, socket);
					return null;
				}
				in_Renamed = GIOPMessage.receive(socket, out type);
			}
			catch (SocketException e)
			{
				socket.Close();
				// A timeout becomes NO_RESPONSE. Any other socket error on a reused connection is
				// retried, and on a new one becomes COMM_FAILURE. Each of these closes the socket,
				// so a failed connection never returns to the pool.
				if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
					throw new NO_RESPONSE("no reply from " + host + ":" + port + " in time", 0, CompletionStatus.COMPLETED_MAYBE);
				if (reused)
					throw new RemarshalException();     // the server closed the idle connection: send again on a new one
				throw new COMM_FAILURE(e.Message, 0, CompletionStatus.COMPLETED_MAYBE);
			}
			catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException)
			{
				socket.Close();
				throw;
			}
			// A peer that closes the connection before replying (no bytes, or a CloseConnection
			// message) is retried on a reused connection. On a new one it is TRANSIENT with
			// COMPLETED_NO.
			if (in_Renamed == null || type == GIOPMessage.CloseConnection)
			{
				socket.Close();
				if (reused)
					throw new RemarshalException();
				throw new TRANSIENT("connection closed by " + host + ":" + port, 0, CompletionStatus.COMPLETED_NO);
			}
			if (type != GIOPMessage.Reply)
			{
				socket.Close();
				throw new COMM_FAILURE("unexpected GIOP message type " + type, 0, CompletionStatus.COMPLETED_MAYBE);
			}
			// The whole reply is already in memory, so the connection goes back to the pool before
			// the reply header is even checked.
			orb_.release(pool, socket);
			ReplyHeader_1_0 reply = ReplyHeader_1_0Helper.read(in_Renamed);
			if (reply.request_id != request.requestId_)
				throw new COMM_FAILURE("reply to request " + reply.request_id + " instead of " + request.requestId_, 0, CompletionStatus.COMPLETED_MAYBE);
			switch (reply.reply_status.value_Renamed())
			{
				case ReplyStatusType_1_2._NO_EXCEPTION:
					return in_Renamed;
				case ReplyStatusType_1_2._USER_EXCEPTION:
				{
					// Peeks at the exception's repository id, then rewinds so the
					// ApplicationException's stream starts at the id.
					int start = in_Renamed.buf_.pos_;
					string id = in_Renamed.read_string();
					in_Renamed.buf_.pos_ = start;
					throw new BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException(id, in_Renamed);
				}
				case ReplyStatusType_1_2._SYSTEM_EXCEPTION:
				{
					// The body holds the repository id, the minor code and the completion status,
					// in that order.
					string id = in_Renamed.read_string();
					int minor = in_Renamed.read_ulong();
					throw BusinessObjects.ThirdParty.OMG.CORBA.SystemException.create(id, minor, CompletionStatus.from_int(in_Renamed.read_ulong()));
				}
				case ReplyStatusType_1_2._LOCATION_FORWARD:
					// The body is the new IOR. target repoints this delegate, so both the retry
					// and later requests go to the new address.
					target(IORHelper.read(in_Renamed));
					throw new RemarshalException();
			}
			// Any other reply status ends in COMM_FAILURE.
			throw new COMM_FAILURE("unexpected reply status " + reply.reply_status.value_Renamed(), 0, CompletionStatus.COMPLETED_MAYBE);
		}

		/// <summary>
		/// Nothing to release: invoke returned the connection to the pool already.
		/// </summary>
		public override void releaseReply(Object self, BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
		{
		}

		/// <summary>
		/// References are never treated as collocated, so stubs always marshal and call invoke.
		/// </summary>
		public override bool is_local(Object self)
		{
			return false;
		}

		public override ServantObject servant_preinvoke(Object self, string operation, Type expectedType)
		{
			return null;
		}

		public override void servant_postinvoke(Object self, ServantObject servant)
		{
		}

		public override string ToString()
		{
			return "IIOP " + host_ + ":" + port_ + " " + ior_.type_id;
		}
	}

	/// <summary>
	/// A policy holding one int. Policy_impl has no setter, so copy returns the instance itself.
	/// </summary>
	internal sealed class Policy_impl : LocalObject, Policy
	{
		private int type_;
		internal int value_;

		internal Policy_impl(int type, int value_Renamed)
		{
			type_ = type;
			value_ = value_Renamed;
		}

		public int policy_type() { return type_; }
		public Policy copy() { return this; }
		public void destroy() {}
	}

	// The ORB-wide policy overrides ("ORBPolicyManager").
	internal sealed class PolicyManager_impl : LocalObject, PolicyManager
	{
		private ArrayList policies_ = new ArrayList();

		/// <summary>
		/// For each new policy, removes every entry of the same type and then appends it, so a
		/// later entry in the same array wins. [timeout A] merged with [timeout B, timeout C]
		/// becomes [timeout C].
		/// </summary>
		internal static void merge(ArrayList list, Policy[] policies)
		{
			foreach (Policy p in policies)
			{
				for (int i = list.Count - 1; i >= 0; i--)
					if (((Policy) list[i]).policy_type() == p.policy_type())
						list.RemoveAt(i);
				list.Add(p);
			}
		}

		internal Policy get(int type)
		{
			// Returns the first match under the same lock that add_policy_overrides takes, or null
			// when none matches.
			lock (policies_)
				foreach (Policy p in policies_)
					if (p.policy_type() == type)
						return p;
			return null;
		}

		public void add_policy_overrides(Policy[] policies)
		{
			lock (policies_)
				merge(policies_, policies);
		}
	}
}
