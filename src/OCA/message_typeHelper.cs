/*
 * Marshals the message_type enumeration, whose TypeCode declares two members, mt_id and mt_string,
 * in that order. On the wire a value is a single unsigned long taken from value_Renamed() and
 * turned back into a value with from_int. The cached enum TypeCode is what insert and extract
 * check against.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    using System;

    internal class message_typeHelper {
	
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, message_type val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static message_type extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			message_type result;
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
				// Member order fixes each ordinal, so mt_id is 0 and mt_string is 1, matching the
				// union labels used by message_unionHelper.
				System.String[] members = new System.String[2]{"mt_id", "mt_string"};
				typeCode_ = init.create_enum_tc(id(), "message_type", members);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/message_type:1.0";
		}
		
		public static message_type read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// The unsigned long read here goes straight to from_int, so its range check, if any,
			// is left to message_type.
			return message_type.from_int(in_Renamed.read_ulong());
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, message_type val)
		{
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
