// Tests of the ORB runtime's CDR streams, Any/TypeCode and IOR strings.
using System;
using System.IO;
using NUnit.Framework;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;
using OBInputStream = BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream;
using OBOutputStream = BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream;
using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;

namespace BusinessObjects.Enterprise.Tests.Orb
{
	[TestFixture]
	public class CdrAnyIorTest
	{
		/// <summary>
		/// One ORB per fixture instance, shared by every test that needs create_any, type codes or
		/// string/object conversion.
		/// </summary>
		private ORB orb = ORB.init();

		[Test]
		public void PrimitivesRoundTripBigEndianAndAligned()
		{
			OBOutputStream o = new OBOutputStream(new Buffer());
			o.write_octet(0xAB);
			o.write_long(-2);                   // aligned to 4
			o.write_boolean(true);
			o.write_double(-1.25);              // aligned to 8
			o.write_short(-3);
			o.write_ushort(unchecked((short) 0xFFFE));
			o.write_ulong(unchecked((int) 0xFFFFFFF0));
			o.write_longlong(long.MinValue + 5);
			o.write_float(3.5f);
			o.write_char('Z');
			o.write_wchar('\u20AC');
			o.write_string("caf\u00e9");
			o.write_wstring("\u043f\u0440\u0438\u0432\u0435\u0442");
			o.write_long_array(new int[] {1, -1}, 0, 2);
			byte[] data = o.toArray();
			// Expected layout: octet at offset 0, three pad bytes, big-endian -2 at 4..7, boolean
			// at 8, seven pad bytes so the double starts at 16, whose first two big-endian bytes
			// are 0xBF 0xF4; only these 18 bytes are checked.
			Assert.AreEqual(new byte[] {0xAB, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFE, 1, 0, 0, 0, 0, 0, 0, 0, 0xBF, 0xF4}, System.Linq.Enumerable.Take(data, 18));

			// CDR data carries no tags, so values must be read back in exactly the order and with
			// the same types they were written.
			var i = o.create_input_stream();
			Assert.AreEqual(0xAB, i.read_octet());
			Assert.AreEqual(-2, i.read_long());
			Assert.IsTrue(i.read_boolean());
			Assert.AreEqual(-1.25, i.read_double());
			Assert.AreEqual(-3, i.read_short());
			Assert.AreEqual(unchecked((short) 0xFFFE), i.read_ushort());
			Assert.AreEqual(unchecked((int) 0xFFFFFFF0), i.read_ulong());
			Assert.AreEqual(long.MinValue + 5, i.read_longlong());
			Assert.AreEqual(3.5f, i.read_float());
			Assert.AreEqual('Z', i.read_char());
			Assert.AreEqual('\u20AC', i.read_wchar());
			Assert.AreEqual("caf\u00e9", i.read_string());
			Assert.AreEqual("\u043f\u0440\u0438\u0432\u0435\u0442", i.read_wstring());
			int[] a = new int[2];
			i.read_long_array(a, 0, 2);
			Assert.AreEqual(new int[] {1, -1}, a);
			// Every written byte has been consumed, so reading one more octet past the end must
			// raise MARSHAL rather than return garbage.
			Assert.Throws<MARSHAL>(() => i.read_octet());
		}

		[Test]
		public void StructRoundTripThroughItsHelper()
		{
			// Arguments in order: one service context (id 7, three bytes), request id 42, response
			// expected, object key {9, 8}, operation "getName", and null as the last member.
			RequestHeader_1_0 h = new RequestHeader_1_0(new ServiceContext[] {new ServiceContext(7, new byte[] {1, 2, 3})}, 42, true, new byte[] {9, 8}, "getName", null);
			OBOutputStream o = new OBOutputStream(new Buffer());
			RequestHeader_1_0Helper.write(o, h);
			// The helper must read fields in the same order its write emitted them for the round
			// trip to match.
			RequestHeader_1_0 r = RequestHeader_1_0Helper.read(o.create_input_stream());
			Assert.AreEqual(7, r.service_context[0].context_id);
			Assert.AreEqual(new byte[] {1, 2, 3}, r.service_context[0].context_data);
			Assert.AreEqual(42, r.request_id);
			Assert.IsTrue(r.response_expected);
			Assert.AreEqual(new byte[] {9, 8}, r.object_key);
			Assert.AreEqual("getName", r.operation);
		}

		[Test]
		public void LittleEndianEncapsulationReadThroughHelper()
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);          // writes little-endian
			// Flag 1 marks the encapsulation as little-endian, matching BinaryWriter's byte order.
			w.Write((byte) 1); w.Write(new byte[3]);       // byte order flag, pad to 4
			w.Write(0);                                    // no service contexts
			w.Write(0x01020304);                           // request_id
			w.Write((byte) 1); w.Write(new byte[3]);       // response_expected, pad
			w.Write(2); w.Write(new byte[] {(byte) 'k', (byte) '1'}); w.Write(new byte[2]);
			w.Write(3); w.Write(new byte[] {(byte) 'o', (byte) 'p', 0}); w.Write((byte) 0);
			w.Write(0);                                    // empty principal
			// Offsets trace to 36 here: flag 0, count 4, id 8, bool 12, key length 16, key 20..21,
			// pad to 24, op length 24, "op\0" 28..30, pad 31, principal length 32..35; four more
			// bytes reach 40, a multiple of 8.
			w.Write(new byte[4]); w.Write(1.5);            // pad to 8, double
			byte[] data = m.ToArray();

			OBInputStream i = new OBInputStream(new Buffer(data, data.Length), 0, false, null, false);
			// Reads the flag octet so all following reads swap bytes; alignment counts from the
			// buffer start, flag byte included.
			i._OB_readEndian();
			RequestHeader_1_0 r = RequestHeader_1_0Helper.read(i);
			Assert.AreEqual(0x01020304, r.request_id);
			Assert.IsTrue(r.response_expected);
			Assert.AreEqual(new byte[] {(byte) 'k', (byte) '1'}, r.object_key);
			Assert.AreEqual("op", r.operation);
			// Reading 1.5 after the header proves the helper consumed exactly the header bytes and
			// honoured the 8-byte padding.
			Assert.AreEqual(1.5, i.read_double());
		}

		[Test]
		public void AnyInsertExtractWithTypeCodeEquivalence()
		{
			Any a = orb.create_any();
			a.insert_ulong(30000);
			Assert.IsTrue(a.type().equivalent(orb.get_primitive_tc(TCKind.tk_ulong)));
			Assert.AreEqual(30000, a.extract_ulong());
			// A ulong Any refuses extraction as long with BAD_OPERATION, even though both are 4
			// bytes on the wire.
			Assert.Throws<BAD_OPERATION>(() => a.extract_long());

			IOR ior = new IOR("IDL:x/Y:1.0", new TaggedProfile[] {new TaggedProfile(0, new byte[] {5})});
			IORHelper.insert(a, ior);
			TypeCode alias = orb.create_alias_tc("IDL:x/IORAlias:1.0", "IORAlias", IORHelper.type());
			// Under CORBA equivalence rules aliases are stripped, so an alias of the IOR type
			// matches the Any's IOR type code.
			Assert.IsTrue(alias.equivalent(a.type()));
			Assert.IsFalse(a.type().equivalent(ServiceContextHelper.type()));

			// through a stream: the type code and the value travel and come back equal
			OBOutputStream o = new OBOutputStream(new Buffer());
			// The leading octet moves the position off a 4-byte boundary, so write_any's type code
			// and value need padding.
			o.write_octet(1);
			o.write_any(a);
			var i = o.create_input_stream();
			i.read_octet();
			Any b = i.read_any();
			Assert.AreEqual(IORHelper.id(), b.type().id());
			IOR back = IORHelper.extract(b);
			Assert.AreEqual("IDL:x/Y:1.0", back.type_id);
			Assert.AreEqual(new byte[] {5}, back.profiles[0].profile_data);
		}

		[Test]
		public void UnionTravelsInAnAnyByItsDiscriminator()
		{
			TargetAddress t = new TargetAddress();
			t.profile(new TaggedProfile(3, new byte[] {7, 7}));
			OBOutputStream o = new OBOutputStream(new Buffer());
			TargetAddressHelper.write(o, t);
			Any a = orb.create_any();
			// Decodes the union's bytes from the stream using the given type code, storing them as
			// the Any's value.
			a.read_value(o.create_input_stream(), TargetAddressHelper.type());

			OBOutputStream m = new OBOutputStream(new Buffer());
			// The round trip through m checks that the union type code, labels included, survives
			// write_any and read_any.
			m.write_any(a);                                 // the union's type code with its labels, then the profile branch
			Any b = m.create_input_stream().read_any();
			Assert.IsTrue(b.type().equivalent(TargetAddressHelper.type()));
			TargetAddress back = TargetAddressHelper.read(b.create_input_stream());
			// Setting the profile branch earlier chose discriminator 1; reading through the helper
			// must select the same branch.
			Assert.AreEqual(1, back.discriminator());
			Assert.AreEqual(3, back.profile().tag);
			Assert.AreEqual(new byte[] {7, 7}, back.profile().profile_data);
		}

		[Test]
		public void FixedTypeCodeCarriesItsDigitsAndScaleInline()
		{
			OBOutputStream o = new OBOutputStream(new Buffer());
			// A fixed type code has no encapsulation: kind, then digits 5 and scale 2 directly; 42
			// follows as a marker.
			o.write_ulong(TCKind._tk_fixed);
			o.write_ushort(5);
			o.write_short(2);
			o.write_ulong(42);
			var i = o.create_input_stream();
			TypeCode tc = i.read_TypeCode();
			Assert.AreEqual(TCKind.tk_fixed, tc.kind());
			// Reading 42 next proves read_TypeCode consumed exactly the kind, digits and scale.
			Assert.AreEqual(42, i.read_ulong());

			OBOutputStream back = new OBOutputStream(new Buffer());
			back.write_TypeCode(tc);
			back.write_ulong(42);
			// Byte-for-byte equality shows write_TypeCode re-emits the same inline layout it
			// parsed.
			Assert.AreEqual(o.toArray(), back.toArray());
		}

		[Test]
		public void EnumTypeCodeNamesEveryMember()
		{
			// Reads the generated enum type code's member name list directly; the sixth entry must
			// be "Meta".
			Assert.AreEqual("Meta", BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.type().memberNames_[5]);
		}

		// An IOR string with one IIOP 1.0 profile for 127.0.0.1:port.
		internal static string iorString(string typeId, int port)
		{
			OBOutputStream body = new OBOutputStream(new Buffer());
			// The profile body is its own encapsulation, so it begins with its own byte-order
			// flag.
			body._OB_writeEndian();
			VersionHelper.write(body, new BusinessObjects.ThirdParty.OMG.GIOP.Version(1, 0));
			body.write_string("127.0.0.1");
			// The unchecked cast keeps ports above 32767, such as 40000, as the same 16-bit
			// pattern on the wire.
			body.write_ushort(unchecked((short) port));
			// Object key length 3 followed by its three octets.
			body.write_ulong(3);
			body.write_octet_array(new byte[] {1, 2, 3}, 0, 3);
			OBOutputStream e = new OBOutputStream(new Buffer());
			e._OB_writeEndian();
			// Tag 0 profile whose data is the body encapsulation built above.
			IORHelper.write(e, new IOR(typeId, new TaggedProfile[] {new TaggedProfile(0, body.toArray())}));
			// Hex digits come from BitConverter without dashes and lowercased, so the string
			// compares equal to object_to_string's output.
			return "IOR:" + BitConverter.ToString(e.toArray()).Replace("-", "").ToLower();
		}

		[Test]
		public void IorStringToObjectAndBack()
		{
			string s = iorString("IDL:x/Y:1.0", 40000);
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = orb.string_to_object(s);
			Assert.IsTrue(obj._is_a("IDL:x/Y:1.0"));             // the IOR's type id answers without a call
			// Converting back must reproduce the exact original string, so the ORB keeps the
			// parsed IOR bytes intact.
			Assert.AreEqual(s, orb.object_to_string(obj));
			// A null object turns into a string that converts back to null.
			Assert.IsNull(orb.string_to_object(orb.object_to_string(null)));
			// A string that is not a valid "IOR:" form is rejected with BAD_PARAM.
			Assert.Throws<BAD_PARAM>(() => orb.string_to_object("corbaloc::x"));
		}
	}
}
