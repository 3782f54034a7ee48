/*
 * Encodes and decodes the TaggedProfile struct, which is a ProfileId tag followed by a
 * length-prefixed octet sequence of profile data. IORHelper calls read and write for each element
 * of an IOR's profiles. Unlike the other struct readers here, read checks the byte count against
 * the bytes left in the input buffer before it allocates anything.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedProfileHelper
	{
		
		/// <summary>
		/// Struct TypeCode cached after the first type() call.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, TaggedProfile val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static TaggedProfile extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			TaggedProfile result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.ORB orb;
			if (typeCode_ == null)
			{
				orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "tag";
				_members[0].type = ProfileIdHelper.type();
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "profile_data";
				_members[1].type = orb.create_sequence_tc(0, orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_octet));

				typeCode_ = orb.create_struct_tc(id(), "TaggedProfile", _members);
			}
			return typeCode_;

	}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/TaggedProfile:1.0";
		}
		
		public static TaggedProfile read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			TaggedProfile result = new TaggedProfile();
			// The tag is a single ulong read through ProfileIdHelper.
			result.tag = ProfileIdHelper.read(in_Renamed);
			int profile_data_size = in_Renamed.read_ulong();
			// Rejects a negative count, or a count larger than the unread bytes, with MARSHAL
			// before any array is allocated. For example, with len_ 100 and pos_ 90 only 10 bytes
			// remain, so a count of 20 fails and a count of 10 passes.
			if (profile_data_size < 0 || profile_data_size > in_Renamed.buf_.len_ - in_Renamed.buf_.pos_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			result.profile_data = new byte[profile_data_size];
			in_Renamed.read_octet_array(result.profile_data, 0, profile_data_size);
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, TaggedProfile val)
		{
			ProfileIdHelper.write(out_Renamed, val.tag);
			// profile_data must not be null, because its Length is written as the count before the
			// bytes.
			int profile_data_size = val.profile_data.Length;
			out_Renamed.write_ulong(profile_data_size);
			out_Renamed.write_octet_array(val.profile_data, 0, profile_data_size);
		}
	}
}
