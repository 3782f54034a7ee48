/*
 * Encodes and decodes the TaggedComponent struct, which is a ComponentId tag followed by a
 * length-prefixed octet sequence of component data. write sends the tag through ComponentIdHelper,
 * then the byte count as a ulong, then the bytes, and read takes them back in that order. type()
 * assembles the struct TypeCode from those members once, and insert and extract use it to tag and
 * check Any values.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedComponentHelper
	{
		
		/// <summary>
		/// Struct TypeCode cached after the first type() call.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, TaggedComponent val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static TaggedComponent extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			TaggedComponent result;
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
				// Takes the tag's TypeCode from ComponentIdHelper, so the tag member matches that
				// helper's type.
				_members[0].type = ComponentIdHelper.type();
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "component_data";
				_members[1].type = orb.create_sequence_tc(0, orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_octet));

				typeCode_ = orb.create_struct_tc(id(), "TaggedComponent", _members);
			}
			return typeCode_;

	}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/TaggedComponent:1.0";
		}
		
		public static TaggedComponent read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			TaggedComponent result = new TaggedComponent();
			result.tag = ComponentIdHelper.read(in_Renamed);
			int component_data_size = in_Renamed.read_ulong();
			// Example: a count of 4 allocates four bytes, which the next call fills from the
			// stream.
			result.component_data = new byte[component_data_size];
			in_Renamed.read_octet_array(result.component_data, 0, component_data_size);
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, TaggedComponent val)
		{
			ComponentIdHelper.write(out_Renamed, val.tag);
			// component_data must not be null, and an empty array writes a count of 0 and nothing
			// after it.
			int component_data_size = val.component_data.Length;
			out_Renamed.write_ulong(component_data_size);
			out_Renamed.write_octet_array(val.component_data, 0, component_data_size);
		}
	}
}
