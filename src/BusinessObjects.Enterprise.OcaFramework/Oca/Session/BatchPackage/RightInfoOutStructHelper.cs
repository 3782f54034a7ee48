/*
 * Encodes RightInfoOutStruct, whose only field, Reason, travels as a CORBA unsigned long. read and
 * write move that one value, and type() builds and caches a one-member struct TypeCode from the
 * ORB returned by ORBHelper.init. insert and extract carry the struct inside an Any, and extract
 * refuses any Any whose TypeCode is not equivalent.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	using BusinessObjects.Enterprise.OcaFramework.Helper;
	internal sealed class RightInfoOutStructHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, RightInfoOutStruct val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static RightInfoOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// A mismatched Any raises BAD_OPERATION before any bytes are read.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// The struct TypeCode is built on the first call only; later calls return the cached
			// typeCode_.
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[1];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "Reason";
				_members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				typeCode_ = orb.create_struct_tc(
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RightInfoOutStructHelper.id(), "RightInfoOutStruct", _members);
			}
			return typeCode_;
		}
		public static System.String id()
		{
			return "IDL:OCA/OCAs/Batch/RightInfoOutStruct:1.0";
		}
		public static RightInfoOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			RightInfoOutStruct value_Renamed = new RightInfoOutStruct();
			// Reason is decoded with read_ulong into a C# int, matching the tk_ulong member
			// declared in type().
			value_Renamed.Reason = istream.read_ulong();
			return value_Renamed;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, RightInfoOutStruct value_Renamed)
		{
			ostream.write_ulong(value_Renamed.Reason);
		}
	}
}
