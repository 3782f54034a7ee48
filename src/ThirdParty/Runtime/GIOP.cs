// GIOP/IOP structs the ORB's IORs and message headers need.
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	/// <summary>
	/// Holds a repository type id and its tagged profiles; both fields are public, and the
	/// two-argument constructor just stores what it is given.
	/// </summary>
	public class IOR : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public string type_id;
		public TaggedProfile[] profiles;

		public IOR()
		{
		}

		public IOR(string type_id, TaggedProfile[] profiles)
		{
			this.type_id = type_id;
			this.profiles = profiles;
		}
	}
}

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	/// <summary>
	/// The GIOP protocol version as two unsigned bytes, for example major 1 and minor 2 for GIOP
	/// 1.2.
	/// </summary>
	public class Version : IDLEntity
	{
		public byte major;
		public byte minor;

		public Version()
		{
		}

		public Version(byte major, byte minor)
		{
			this.major = major;
			this.minor = minor;
		}
	}

	public class VersionHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			// Builds the struct TypeCode with two octet members on the first call and caches it in
			// the static field.
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_struct_tc(id(), "Version", new StructMember[] {new StructMember("major", orb.get_primitive_tc(TCKind.tk_octet), null), new StructMember("minor", orb.get_primitive_tc(TCKind.tk_octet), null)});
			}
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:omg.org/GIOP/Version:1.0";
		}

		public static Version read(InputStream in_Renamed)
		{
			Version val = new Version();
			// Major is read before minor, the same order write uses; swapping them would misread
			// every version.
			val.major = in_Renamed.read_octet();
			val.minor = in_Renamed.read_octet();
			return val;
		}

		public static void write(OutputStream out_Renamed, Version val)
		{
			out_Renamed.write_octet(val.major);
			out_Renamed.write_octet(val.minor);
		}
	}

	// union TargetAddress switch (AddressingDisposition) { 0: object_key; 1: profile; 2: ior }
	internal class TargetAddress : IDLEntity
	{
		/// <summary>
		/// A discriminator of 0, 1 or 2 picks which branch value_ holds; a new instance starts at 0
		/// with value_ null.
		/// </summary>
		private short discriminator_;
		private object value_;

		public short discriminator() { return discriminator_; }
		/// <summary>
		/// Each getter throws BAD_OPERATION unless its branch is the active one, and each setter
		/// switches the branch and replaces the value.
		/// </summary>
		public byte[] object_key() { if (discriminator_ != 0) throw new BAD_OPERATION(); return (byte[]) value_; }
		public void object_key(byte[] val) { discriminator_ = 0; value_ = val; }
		public BusinessObjects.ThirdParty.OMG.IOP.TaggedProfile profile() { if (discriminator_ != 1) throw new BAD_OPERATION(); return (BusinessObjects.ThirdParty.OMG.IOP.TaggedProfile) value_; }
		public void profile(BusinessObjects.ThirdParty.OMG.IOP.TaggedProfile val) { discriminator_ = 1; value_ = val; }
		public IORAddressingInfo ior() { if (discriminator_ != 2) throw new BAD_OPERATION(); return (IORAddressingInfo) value_; }
		public void ior(IORAddressingInfo val) { discriminator_ = 2; value_ = val; }
	}

	internal class TargetAddressHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				UnionMember[] members = new UnionMember[3];
				string[] names = {"object_key", "profile", "ior"};
				// A sequence bound of 0 means an unbounded octet sequence; the three types line up
				// with the names by index.
				TypeCode[] types = {orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_octet)), BusinessObjects.ThirdParty.OMG.IOP.TaggedProfileHelper.type(), IORAddressingInfoHelper.type()};
				for (short i = 0; i < 3; i++)
				{
					members[i] = new UnionMember();
					members[i].name = names[i];
					members[i].type = types[i];
					members[i].label = orb.create_any();
					// Label i is the AddressingDisposition value i, so member 0 is object_key, 1
					// is profile and 2 is ior.
					AddressingDispositionHelper.insert(members[i].label, i);
				}
				typeCode_ = orb.create_union_tc(id(), "TargetAddress", AddressingDispositionHelper.type(), members);
			}
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:omg.org/GIOP/TargetAddress:1.0";
		}

		public static TargetAddress read(InputStream in_Renamed)
		{
			TargetAddress val = new TargetAddress();
			switch (AddressingDispositionHelper.read(in_Renamed))
			{
				case 0:
					int len = in_Renamed.read_ulong();
					// Rejects a length that comes back negative or exceeds the bytes left in the
					// buffer, before anything is allocated. For example, len 100 with len_ 60 and
					// pos_ 20 leaves 40 bytes, so MARSHAL is thrown.
					if (len < 0 || len > in_Renamed.buf_.len_ - in_Renamed.buf_.pos_)
						throw new MARSHAL();
					byte[] key = new byte[len];
					in_Renamed.read_octet_array(key, 0, len);
					val.object_key(key);
					break;
				case 1:
					val.profile(BusinessObjects.ThirdParty.OMG.IOP.TaggedProfileHelper.read(in_Renamed));
					break;
				case 2:
					val.ior(IORAddressingInfoHelper.read(in_Renamed));
					break;
				// Any disposition other than 0, 1 or 2 is a marshalling error.
				default:
					throw new MARSHAL();
			}
			return val;
		}

		public static void write(OutputStream out_Renamed, TargetAddress val)
		{
			AddressingDispositionHelper.write(out_Renamed, val.discriminator());
			switch (val.discriminator())
			{
				case 0:
					// An object key goes out as a ulong length followed by the raw bytes, the
					// layout that read's case 0 expects.
					out_Renamed.write_ulong(val.object_key().Length);
					out_Renamed.write_octet_array(val.object_key(), 0, val.object_key().Length);
					break;
				case 1:
					BusinessObjects.ThirdParty.OMG.IOP.TaggedProfileHelper.write(out_Renamed, val.profile());
					break;
				case 2:
					IORAddressingInfoHelper.write(out_Renamed, val.ior());
					break;
			}
		}
	}
}
