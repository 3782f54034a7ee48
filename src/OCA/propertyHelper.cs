/*
 * Marshals a property struct made of a wide-string name, an Any value and a 32-bit flag. type
 * builds the three-member struct TypeCode once and caches it. insert serializes through a
 * temporary output stream into the Any. extract rejects any Any whose TypeCode is not equivalent.
 * read and write walk the fields in the same order as the TypeCode members.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    using System;

    internal class propertyHelper {
	
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, property val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static property extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			property result;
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
			if (typeCode_ == null)
			{
            BusinessObjects.ThirdParty.OMG.CORBA.ORB init = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _tcOf_members0 = null;
				_tcOf_members0 = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("name", _tcOf_members0, null);
				// Using tk_any makes value self-describing: write_any sends the nested value's
				// TypeCode along with its data, so a property can carry a value of any type.
				_tcOf_members0 = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_any);
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("value", _tcOf_members0, null);
				// tk_long is the IDL 32-bit signed integer, the type that read_long and write_long
				// below handle.
				_tcOf_members0 = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long);
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("flag", _tcOf_members0, null);
				typeCode_ = init.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.propertyHelper.id(), "property", _members0);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/property:1.0";
		}
		
		public static property read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			property value_Renamed = new property();
			value_Renamed.name = istream.read_wstring();
			value_Renamed.value_Renamed = istream.read_any();
			value_Renamed.flag = istream.read_long();
			return value_Renamed;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, property s)
		{
			ostream.write_wstring(s.name);
			// The Any sits between name and flag; read consumes the fields in this same sequence,
			// so reordering either method would misalign the stream.
			ostream.write_any(s.value_Renamed);
			ostream.write_long(s.flag);
		}
	}
}
