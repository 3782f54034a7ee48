//
// GIOP.CancelRequestHeaderHelper.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Converts CancelRequestHeader structs to and from CORBA streams and Any values. The struct
	/// has one member, request_id, which is sent as an unsigned long. read and write handle only
	/// that field, and type describes the same single member, so the TypeCode and the encoding
	/// agree. insert writes the value into a stream taken from the Any and lets the Any read it
	/// back under type(). extract decodes only when the Any's TypeCode is equivalent and otherwise
	/// throws BAD_OPERATION.
	/// </summary>
	internal class CancelRequestHeaderHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, CancelRequestHeader val)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		write(out_Renamed, val);
		any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static CancelRequestHeader extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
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
		// The struct TypeCode is built once, from an ORB obtained through ORB.init, and stored in
		// the static field. Later calls skip the build and return the stored instance.
		if(typeCode_ == null)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
		BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] Members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[1];
		Members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[0].name = "request_id";
		Members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
		typeCode_ = orb.create_struct_tc(CancelRequestHeaderHelper.id(),"CancelRequestHeader",Members);
		}
		return typeCode_;
		}
		public static string id()
		{return "IDL:omg.org/GIOP/CancelRequestHeader:1.0";
		}
		public static CancelRequestHeader read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		CancelRequestHeader _result = new CancelRequestHeader();
		_result.request_id = in_Renamed.read_ulong();
		return _result;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, CancelRequestHeader val)
		{
		out_Renamed.write_ulong(val.request_id);
		}
	}
}
