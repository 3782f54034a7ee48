//
// GIOP.LocateReplyHeader_1_2Helper.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Converts LocateReplyHeader_1_2 structs to and from CORBA streams and Any values. Each struct
	/// is encoded as request_id, an unsigned long, followed by locate_status. locate_status is
	/// handled by LocateStatusType_1_2Helper for reading, writing and its TypeCode. type builds the
	/// two-member struct TypeCode once and caches it. insert and extract move values through an
	/// Any, and extract throws BAD_OPERATION when the Any's TypeCode is not equivalent.
	/// </summary>
	internal class LocateReplyHeader_1_2Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, LocateReplyHeader_1_2 val)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		write(out_Renamed, val);
		any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static LocateReplyHeader_1_2 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		if(any.type().equivalent(type()))
		{
		return read(any.create_input_stream());
		}
		else
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
		if(typeCode_ == null)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
		// The members are declared in the same order that read and write process the fields.
		// Reordering here without changing those methods would make the TypeCode describe a
		// different layout from the bytes.
		BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] Members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
		Members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[0].name = "request_id";
		Members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
		Members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[1].name = "locate_status";
		Members[1].type = BusinessObjects.ThirdParty.OMG.GIOP.LocateStatusType_1_2Helper.type();
		typeCode_ = orb.create_struct_tc(LocateReplyHeader_1_2Helper.id(),"LocateReplyHeader_1_2",Members);
		}
		return typeCode_;
		}
		public static string id()
		{return "IDL:omg.org/GIOP/LocateReplyHeader_1_2:1.0";
		}
		public static LocateReplyHeader_1_2 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		LocateReplyHeader_1_2 _result = new LocateReplyHeader_1_2();
		// request_id is read first, and then the status helper reads from the same stream
		// position. This mirrors write.
		_result.request_id = in_Renamed.read_ulong();
		_result.locate_status = BusinessObjects.ThirdParty.OMG.GIOP.LocateStatusType_1_2Helper.read(in_Renamed);
		return _result;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, LocateReplyHeader_1_2 val)
		{
		out_Renamed.write_ulong(val.request_id);
		BusinessObjects.ThirdParty.OMG.GIOP.LocateStatusType_1_2Helper.write(out_Renamed,val.locate_status);
		}
	}
}
