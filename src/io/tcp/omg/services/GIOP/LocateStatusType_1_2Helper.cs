/*
 * Converts the LocateStatusType_1_2 enum to and from CDR streams and CORBA Any values. read and
 * write carry it as an unsigned long. type() builds an enum TypeCode with six member names once
 * and caches it in typeCode_ for all later calls. insert and extract use that TypeCode to tag and
 * check Any contents.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class LocateStatusType_1_2Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, LocateStatusType_1_2 val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static LocateStatusType_1_2 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
			{
				return read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				// Each name's position is its ordinal in the enum TypeCode, so OBJECT_FORWARD is 2
				// and LOC_NEEDS_ADDRESSING_MODE is 5; reordering the array changes what a given
				// ulong means under this type.
				typeCode_ = orb.create_enum_tc(id(), "LocateStatusType_1_2", new System.String[]{"UNKNOWN_OBJECT", "OBJECT_HERE", "OBJECT_FORWARD", "OBJECT_FORWARD_PERM", "LOC_SYSTEM_EXCEPTION", "LOC_NEEDS_ADDRESSING_MODE"});
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/GIOP/LocateStatusType_1_2:1.0";
		}
		
		public static LocateStatusType_1_2 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// from_int maps the ulong read back to an enum value and write sends value_Renamed(),
			// so the two must use the same numbering.
			return LocateStatusType_1_2.from_int(in_Renamed.read_ulong());
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, LocateStatusType_1_2 val)
		{
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
