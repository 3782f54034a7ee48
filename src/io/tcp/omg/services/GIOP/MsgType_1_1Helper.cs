/*
 * Converts the MsgType_1_1 enum between streams and CORBA Any values, carrying it on the wire as
 * an unsigned long through from_int and value_Renamed(). type() builds an eight-member enum
 * TypeCode once and caches it. insert tags an Any with it, and extract throws BAD_OPERATION for
 * any Any whose type is not equivalent.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class MsgType_1_1Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, MsgType_1_1 val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static MsgType_1_1 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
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
				// Positions give the ordinals in this TypeCode: Request is 0, LocateReply is 4 and
				// Fragment is 7.
				typeCode_ = orb.create_enum_tc(id(), "MsgType_1_1", new System.String[]{"Request", "Reply", "CancelRequest", "LocateRequest", "LocateReply", "CloseConnection", "MessageError", "Fragment"});
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/GIOP/MsgType_1_1:1.0";
		}
		
		public static MsgType_1_1 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// The value is read as a full ulong, not an octet, so it must have been written by
			// this helper's write.
			return MsgType_1_1.from_int(in_Renamed.read_ulong());
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, MsgType_1_1 val)
		{
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
