// IDL module FSSLIOP (IDL:belralin.com/FSSLIOP): the SSL profile's tag and body.
namespace BusinessObjects.ThirdParty.BELRALIN.FSSLIOP
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.IOP;

	/// <summary>
	/// Declares the FSSLIOP profile tag, its version and profile body, and ProfileBodyHelper, which
	/// reads and writes the body in a fixed field order. That order is the version octets, host,
	/// port, key length and key bytes, then the tagged components only when the minor version is
	/// above zero. The FSSL namespaces add the manager, context policy and current interfaces, and
	/// user exceptions built with their own repository ids.
	/// </summary>
	public struct TAG_FREESSL_IOP_Fields
	{
		public static readonly int value_Renamed = 1330577411;
	}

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

	public class ProfileBody : IDLEntity
	{
		public Version fssliop_version;
		public string host;
		public short port;
		public byte[] object_key;
		public TaggedComponent[] components;
	}

	// Encoded as the IIOP profile body: components only from version 1.1 on.
	internal class ProfileBodyHelper
	{
		public static ProfileBody read(InputStream in_Renamed)
		{
			ProfileBody result = new ProfileBody();
			result.fssliop_version = new Version(in_Renamed.read_octet(), in_Renamed.read_octet());
			result.host = in_Renamed.read_string();
			// port is a signed short that holds an unsigned 16-bit wire value, so ports above
			// 32767 read as negative numbers.
			result.port = in_Renamed.read_ushort();
			// The key length comes first and sizes the array that read_octet_array then fills.
			result.object_key = new byte[in_Renamed.read_ulong()];
			in_Renamed.read_octet_array(result.object_key, 0, result.object_key.Length);
			// Version 1.0 bodies carry no components and get an empty array, never null. write
			// skips components for the same versions, so the two rules must change together.
			result.components = result.fssliop_version.minor > 0 ? TaggedComponentSeqHelper.read(in_Renamed) : new TaggedComponent[0];
			return result;
		}

		public static void write(OutputStream out_Renamed, ProfileBody val)
		{
			out_Renamed.write_octet(val.fssliop_version.major);
			out_Renamed.write_octet(val.fssliop_version.minor);
			out_Renamed.write_string(val.host);
			out_Renamed.write_ushort(val.port);
			out_Renamed.write_ulong(val.object_key.Length);
			out_Renamed.write_octet_array(val.object_key, 0, val.object_key.Length);
			if (val.fssliop_version.minor > 0)
				TaggedComponentSeqHelper.write(out_Renamed, val.components);
		}
	}
}

// The FSSL plug-in's local interfaces (IDL:belralin.com/FSSL) that stand apart from the SSL engine.
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	public interface Manager : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}

	/// <summary>Policy CONTEXT_POLICY: the id of the SSL context that requests use.</summary>
	public interface ContextPolicy : BusinessObjects.ThirdParty.OMG.CORBA.Policy
	{
		int value_Renamed();
	}

	public interface Current : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		int get_peer_cipher();
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.FSSL.ManagerPackage
{
	public class NoContext : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public NoContext() : base("IDL:belralin.com/FSSL/Manager/NoContext:1.0")
		{
		}
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.FSSL.CurrentPackage
{
	public class NoContext : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public NoContext() : base("IDL:belralin.com/FSSL/Current/NoContext:1.0")
		{
		}
	}

	public class NoPeer : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public NoPeer() : base("IDL:belralin.com/FSSL/Current/NoPeer:1.0")
		{
		}
	}
}
