// Tests of the ORB's IDL modules: Messaging policies over IIOP, IR descriptions in an Any,
// the FSSLIOP profile matching and the IIOP acceptor configuration.
using System.Collections.Specialized;
using NUnit.Framework;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.IOP;
using BusinessObjects.ThirdParty.OMG.Messaging;
using BusinessObjects.ThirdParty.OMG.PortableServer;
using BusinessObjects.ThirdParty.OMG.TimeBase;
using BusinessObjects.ThirdParty.BELRALIN.OCI;
using BusinessObjects.ThirdParty.BELRALIN.FSSLIOP;
using OBOutputStream = BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream;
using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;
using FsslUtil = BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Util;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;

namespace BusinessObjects.Enterprise.Tests.Orb
{
	/// <summary>
	/// Uses one ORB with an active root POA for all tests. Servants become references through
	/// remote, and calls are made on the narrowed references.
	/// </summary>
	[TestFixture]
	public class OrbModulesTest
	{
		/// <summary>
		/// A policy servant that answers type 30 and the range -5 to 7. copy returns _this(), a
		/// reference to this same servant rather than a new one.
		/// </summary>
		private class PriorityServant : RequestPriorityPolicyPOA
		{
			public override int policy_type() { return 30; }
			public override Policy copy() { return _this(); }
			public override void destroy() {}
			public override PriorityRange priority_range() { return new PriorityRange(-5, 7); }
		}

		/// <summary>
		/// Returns a fixed UtcT whose four fields differ from one another, so a swap between fields
		/// would show. The negative tdf checks that the sign survives the trip.
		/// </summary>
		private class StartTimeServant : ReplyStartTimePolicyPOA
		{
			public override int policy_type() { return 27; }
			public override Policy copy() { return _this(); }
			public override void destroy() {}
			public override UtcT start_time() { return new UtcT(0x0123456789ABCDEFL, 9, 3, -60); }
		}

		private ORB orb;

		[OneTimeSetUp]
		public void SetUp()
		{
			orb = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(new string[0], new NameValueCollection(), null);
			// The POA manager has to be active, or requests to the policy servants are held and
			// never answered.
			POAHelper.narrow(orb.resolve_initial_references("RootPOA")).the_POAManager().activate();
		}

		[OneTimeTearDown]
		public void TearDown()
		{
			orb.destroy();
		}

		/// <summary>
		/// Gives a reference the way a client gets one: written to an IOR string and parsed back.
		/// The tests then call that reference, not the servant object.
		/// </summary>
		private Object remote(Servant servant)
		{
			return orb.string_to_object(orb.object_to_string(servant._this_object(orb)));
		}

		[Test]
		public void MessagingPoliciesAnswerThroughTheirStubs()
		{
			// narrow checks that the reference is a RequestPriorityPolicy. The same narrow on a
			// StartTimeServant reference fails with BAD_PARAM, as the last assertion of this test
			// shows.
			RequestPriorityPolicy priority = RequestPriorityPolicyHelper.narrow(remote(new PriorityServant()));
			PriorityRange range = priority.priority_range();
			Assert.AreEqual(-5, range.min);
			Assert.AreEqual(7, range.max);
			Assert.AreEqual(30, priority.policy_type());

			ReplyStartTimePolicy start = ReplyStartTimePolicyHelper.narrow(remote(new StartTimeServant()));
			UtcT t = start.start_time();
			Assert.AreEqual(0x0123456789ABCDEFL, t.time);
			Assert.AreEqual(9, t.inacclo);
			Assert.AreEqual(3, t.inacchi);
			Assert.AreEqual(-60, t.tdf);

			// A reference to a different interface cannot be narrowed to RequestPriorityPolicy, so
			// the Helper raises BAD_PARAM.
			Assert.Throws<BAD_PARAM>(() => RequestPriorityPolicyHelper.narrow(remote(new StartTimeServant())));
		}

		[Test]
		public void OperationDescriptionsTravelInAnAny()
		{
			// Builds one operation description with one parameter and one exception. Their fields
			// are filled in below before the whole sequence goes into an Any.
			OperationDescription op = new OperationDescription("divide", "IDL:test/Calc/divide:1.0", "IDL:test/Calc:1.0", "1.0",
				orb.get_primitive_tc(TCKind.tk_long), OperationMode.OP_ONEWAY, new string[] { "ctx" },
				new ParameterDescription[] { new ParameterDescription() }, new ExceptionDescription[] { new ExceptionDescription() });
			op.parameters[0].name = "a";
			op.parameters[0].type = orb.get_primitive_tc(TCKind.tk_string);
			// The mode is a raw int, and the same value has to come back after the round trip.
			op.parameters[0].mode = 2;
			op.exceptions[0].name = "DivideByZero";
			// The chained assignment sets id, defined_in and version all to "x".
			op.exceptions[0].id = op.exceptions[0].defined_in = op.exceptions[0].version = "x";
			op.exceptions[0].type = orb.get_primitive_tc(TCKind.tk_short);

			Any any = orb.create_any();
			// insert stores the sequence together with its TypeCode, and extract reads it back
			// into new objects.
			OpDescriptionSeqHelper.insert(any, new OperationDescription[] { op });
			OperationDescription back = OpDescriptionSeqHelper.extract(any)[0];

			Assert.AreEqual("divide", back.name);
			// AreSame requires extraction to return the shared OperationMode instance, not an
			// equal copy.
			Assert.AreSame(OperationMode.OP_ONEWAY, back.mode);
			Assert.AreEqual(new string[] { "ctx" }, back.contexts);
			Assert.AreEqual("a", back.parameters[0].name);
			Assert.AreEqual(2, back.parameters[0].mode);
			// type_def was never set, so it goes out as a nil reference and comes back null.
			Assert.IsNull(back.parameters[0].type_def);
			// equivalent compares TypeCodes by structure, so a TypeCode read back from the Any
			// counts as the primitive short.
			Assert.IsTrue(back.exceptions[0].type.equivalent(orb.get_primitive_tc(TCKind.tk_short)));
			// The Any's TypeCode is an operation description sequence, so another helper's extract
			// refuses it with BAD_OPERATION.
			Assert.Throws<BAD_OPERATION>(() => BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage.FullInterfaceDescriptionHelper.extract(any));
		}

		/// <summary>
		/// Encodes a ProfileBody as an encapsulation: the endian flag first, then the body. It
		/// copies exactly buf.length() bytes from the buffer's data into profile_data.
		/// </summary>
		private static TaggedProfile fsslProfile(byte minor, string host, int port, byte[] key, TaggedComponent[] components)
		{
			ProfileBody body = new ProfileBody();
			body.fssliop_version = new Version(1, minor);
			body.host = host;
			// The port field is a short, so ports above 32767 wrap. For example 40001 becomes
			// 40001 - 65536 = -25535, which holds the same 16 bits.
			body.port = (short) port;
			body.object_key = key;
			body.components = components;
			Buffer buf = new Buffer();
			OBOutputStream out_Renamed = new OBOutputStream(buf);
			out_Renamed._OB_writeEndian();
			ProfileBodyHelper.write(out_Renamed, body);
			TaggedProfile profile = new TaggedProfile();
			profile.tag = TAG_FREESSL_IOP_Fields.value_Renamed;
			profile.profile_data = new byte[buf.length()];
			System.Array.Copy(buf.data(), profile.profile_data, buf.length());
			return profile;
		}

		/// <summary>
		/// Builds an IOR with a fixed type id and the profiles in the order given, so tests can
		/// reorder them freely.
		/// </summary>
		private static IOR ior(params TaggedProfile[] profiles)
		{
			IOR result = new IOR();
			result.type_id = "IDL:test/Calc:1.0";
			result.profiles = profiles;
			return result;
		}

		[Test]
		public void FsslProfilesMatchInAnyOrder()
		{
			// A component with tag 1 goes only on profile b. The extracted info's components then
			// show that they came from the matching profile.
			TaggedComponent codeSets = new TaggedComponent();
			codeSets.tag = 1;
			codeSets.component_data = new byte[] { 0, 1, 2 };
			// A profile with tag 0 and one byte of data. Adding it to one IOR and not the other
			// still compares equivalent, so it plays no part in the FSSL comparison.
			TaggedProfile iiop = new TaggedProfile();
			iiop.tag = 0;
			iiop.profile_data = new byte[] { 0 };
			TaggedProfile a = fsslProfile(0, "127.0.0.1", 40001, new byte[] { 1, 2, 3 }, new TaggedComponent[0]);
			TaggedProfile b = fsslProfile(1, "127.0.0.1", 40002, new byte[] { 4, 5 }, new TaggedComponent[] { codeSets });

			// The same FSSL profiles in another order, with the extra IIOP one, are equivalent.
			// Changing one profile's port to 40003 and dropping its components makes them not
			// equivalent. The hash with bound 1000 does not depend on profile order.
			Assert.IsTrue(FsslUtil.equivalent(ior(iiop, a, b), ior(b, a)));
			Assert.IsFalse(FsslUtil.equivalent(ior(a, b), ior(a, fsslProfile(1, "127.0.0.1", 40003, new byte[] { 4, 5 }, new TaggedComponent[0]))));
			Assert.AreEqual(FsslUtil.hash(ior(a, b), 1000), FsslUtil.hash(ior(b, a), 1000));

			ProfileInfoSeqHolder infos = new ProfileInfoSeqHolder();
			infos.value_Renamed = new ProfileInfo[0];
			// Only profile b has port 40002, so exactly one info comes back. Its index 2 is b's
			// position after iiop at 0 and a at 1. Its minor 1 comes from b's version 1.1.
			FsslUtil.extractAllProfileInfos(ior(iiop, a, b), infos, true, "127.0.0.1", 40002, false);
			Assert.AreEqual(1, infos.value_Renamed.Length);
			ProfileInfo info = infos.value_Renamed[0];
			Assert.AreEqual(new byte[] { 4, 5 }, info.key);
			Assert.AreEqual(1, info.minor);
			Assert.AreEqual(2, info.index);
			Assert.AreEqual(new byte[] { 0, 1, 2 }, info.components[0].component_data);
		}

		[Test]
		public void IiopAcceptorParametersComeFromProperties()
		{
			// One host value holds two names separated by a comma and a space, which come back as
			// "alpha" and "beta". The backlog is set only for the acceptor named Other.
			NameValueCollection props = new NameValueCollection();
			props["belralin.iiop.host"] = "alpha, beta";
			props["belralin.iiop.port"] = "40000";
			props["belralin.iiop.acceptor.Other.backlog"] = "65535";
			BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig root = new BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig(props, null);
			root.parseAll("RootPOAManager");
			// RootPOAManager gets host then port, and Other's backlog is not among them. The port
			// travels as an unsigned short and is read as a short: 40000 becomes -25536.
			Assert.AreEqual(new string[] { "host", "port" }, System.Array.ConvertAll(root.Params, p => p.name));
			Assert.AreEqual(new string[] { "alpha", "beta" }, StringSeqHelper.extract(root.Params[0].value_Renamed));
			Assert.AreEqual(unchecked((short) 40000), root.Params[1].value_Renamed.extract_ushort());

			BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig other = new BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig(props, null);
			other.parseAll("Other");
			// Other gets the shared host plus its own backlog, and no port.
			Assert.AreEqual(new string[] { "host", "backlog" }, System.Array.ConvertAll(other.Params, p => p.name));

			// The props change after the first two configs were parsed. With port 0, the config
			// built afterwards fails parseAll with INITIALIZE.
			props["belralin.iiop.port"] = "0";
			BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig bad = new BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig(props, new Log());
			Assert.Throws<INITIALIZE>(() => bad.parseAll("RootPOAManager"));
		}

		/// <summary>
		/// A Logger that discards every message. bad gets this logger, while the other two configs
		/// get null.
		/// </summary>
		private class Log : BusinessObjects.ThirdParty.BELRALIN.OB.Logger
		{
			public void info(string msg) {}
			public void error(string msg) {}
			public void warning(string msg) {}
			public void trace(string category, string msg) {}
		}
	}
}
