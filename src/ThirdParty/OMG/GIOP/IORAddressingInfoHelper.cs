//
// GIOP.IORAddressingInfoHelper.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Converts IORAddressingInfo structs to and from CORBA streams and Any values. Each struct is
	/// encoded as selected_profile_index, an unsigned long, followed by the ior member. The ior
	/// member is not encoded here but is handed to IORHelper for both reading and writing. type
	/// mirrors that layout, taking the IOR member's TypeCode from IORHelper.type(). insert and
	/// extract move values through an Any, and extract refuses TypeCodes that are not equivalent
	/// with BAD_OPERATION.
	/// </summary>
	internal class IORAddressingInfoHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, IORAddressingInfo val)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		write(out_Renamed, val);
		any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static IORAddressingInfo extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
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
		BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] Members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
		Members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[0].name = "selected_profile_index";
		Members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
		Members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[1].name = "ior";
		// The nested member TypeCode is taken from IORHelper. The first call to this type()
		// therefore also triggers IORHelper's own TypeCode lookup.
		Members[1].type = BusinessObjects.ThirdParty.OMG.IOP.IORHelper.type();
		typeCode_ = orb.create_struct_tc(IORAddressingInfoHelper.id(),"IORAddressingInfo",Members);
		}
		return typeCode_;
		}
		public static string id()
		{return "IDL:omg.org/GIOP/IORAddressingInfo:1.0";
		}
		public static IORAddressingInfo read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		IORAddressingInfo _result = new IORAddressingInfo();
		_result.selected_profile_index = in_Renamed.read_ulong();
		// The index must be read before the IOR because write emits it first. IORHelper consumes
		// the rest of the struct from the same stream position.
		_result.ior = BusinessObjects.ThirdParty.OMG.IOP.IORHelper.read(in_Renamed);
		return _result;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, IORAddressingInfo val)
		{
		out_Renamed.write_ulong(val.selected_profile_index);
		BusinessObjects.ThirdParty.OMG.IOP.IORHelper.write(out_Renamed,val.ior);
		}
	}
}
