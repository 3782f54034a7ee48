/*
 * Converts an IOR struct to and from CORBA streams and Any values, and describes it with a
 * TypeCode. On the wire an IOR is its type_id string, then a ulong profile count, then each
 * profile as TaggedProfileHelper encodes it, so read and write must keep that exact order. insert
 * and extract go through write and read, and they tag or check the Any with the TypeCode that
 * type() caches.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class IORHelper
	{
		
		/// <summary>
		/// Struct TypeCode built on the first type() call and returned on every later call.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, IOR val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Reloads the Any from the bytes just written and pairs them with this struct's
			// TypeCode.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static IOR extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			IOR result;
			// An Any holding a TypeCode that is not equivalent to this one is refused with
			// BAD_OPERATION, so it is never misread.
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
				_members[0].name = "type_id";
				_members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_string);
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "profiles";
				// A bound of 0 marks the profile sequence as unbounded.
				_members[1].type = orb.create_sequence_tc(0, TaggedProfileHelper.type());

				typeCode_ = orb.create_struct_tc(id(), "IOR", _members);
			}
			return typeCode_;

	}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/IOR:1.0";
		}
		
		public static IOR read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			IOR result = new IOR();
			result.type_id = in_Renamed.read_string();
			int profiles_size = in_Renamed.read_ulong();
			// Example: a count of 2 gives a two-slot array, which two TaggedProfileHelper reads
			// fill in stream order.
			result.profiles = new TaggedProfile[profiles_size];
			for (int profiles_index = 0; profiles_index < profiles_size; profiles_index++)
			{
				result.profiles[profiles_index] = TaggedProfileHelper.read(in_Renamed);
			}
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, IOR val)
		{
			out_Renamed.write_string(val.type_id);
			// profiles must not be null, because its Length becomes the count written before the
			// elements.
			int profiles_size = val.profiles.Length;
			out_Renamed.write_ulong(profiles_size);
			for (int profiles_index = 0; profiles_index < profiles_size; profiles_index++)
			{
				TaggedProfileHelper.write(out_Renamed, val.profiles[profiles_index]);
			}
		}
	}
}
