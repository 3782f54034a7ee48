/*
 * Encodes RemoveRightInStruct on CORBA streams and Anys. write emits RightID through RIGHTHelper
 * followed by three wide strings, and read consumes them in the same order into a new instance.
 * type() describes that layout as a four-member struct TypeCode, built once with the ORB from
 * ORBHelper.init and cached in typeCode_. extract only decodes an Any whose TypeCode is equivalent
 * to type().
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	using BusinessObjects.Enterprise.OcaFramework.Helper;
	internal sealed class RemoveRightInStructHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, RemoveRightInStruct val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			// The struct is written into a stream the Any supplies, then the Any adopts those
			// bytes tagged with this struct's TypeCode.
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static RemoveRightInStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any of any other type raises BAD_OPERATION rather than being misread.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = ORBHelper.init();
				// The member order here must match read and write; reordering one side would make
				// the TypeCode describe fields the stream does not hold at those positions.
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[4];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "RightID";
				// RightID takes RIGHTHelper's TypeCode rather than a primitive, keeping it
				// consistent with how RIGHTHelper reads and writes it.
				_members[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.type();
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "GroupID";
				_members[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "ObjectID";
				_members[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[3].name = "ObjectType";
				_members[3].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				typeCode_ = orb.create_struct_tc(
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStructHelper.id(), "RemoveRightInStruct", _members);
			}
			return typeCode_;
		}
		public static System.String id()
		{
			return "IDL:OCA/OCAs/Batch/RemoveRightInStruct:1.0";
		}
		public static RemoveRightInStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			// Fields are read strictly in declaration order, because the stream carries no field
			// names.
			RemoveRightInStruct value_Renamed = new RemoveRightInStruct();
			value_Renamed.RightID = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.read(istream);
			value_Renamed.GroupID = istream.read_wstring();
			value_Renamed.ObjectID = istream.read_wstring();
			value_Renamed.ObjectType = istream.read_wstring();
			return value_Renamed;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, RemoveRightInStruct value_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.write(ostream, value_Renamed.RightID);
			ostream.write_wstring(value_Renamed.GroupID);
			ostream.write_wstring(value_Renamed.ObjectID);
			ostream.write_wstring(value_Renamed.ObjectType);
		}
	}
}
