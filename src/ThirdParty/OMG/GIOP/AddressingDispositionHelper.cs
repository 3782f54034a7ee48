//
// GIOP.AddressingDispositionHelper.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Converts the AddressingDisposition alias, which is a plain short on the wire, to and from
	/// streams and Any values. write and read each move a single short. insert pairs write with the
	/// Any's read_value, so the Any keeps both the bytes and the alias TypeCode. extract reverses
	/// that, but only after checking the TypeCode. type builds the alias over the primitive short
	/// TypeCode on first use and caches it in typeCode_.
	/// </summary>
	internal class AddressingDispositionHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, short val)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		write(out_Renamed, val);
		any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static short extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		// The Any's TypeCode is compared with equivalent against this alias. A mismatch throws
		// BAD_OPERATION before any bytes are decoded.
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
		typeCode_ = orb.create_alias_tc(AddressingDispositionHelper.id(),"AddressingDisposition",orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short));
		}
		return typeCode_;
		}
		public static string id()
		{return "IDL:omg.org/GIOP/AddressingDisposition:1.0";
		}
		public static short read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		short _result;
		_result = in_Renamed.read_short();
		return _result;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, short val)
		{
		out_Renamed.write_short(val);
		}
	}
}
