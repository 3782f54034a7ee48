/*
 * Defines the ObjectID_Ex struct type code and marshals its two fields, a numeric id and a
 * wide-string uid. write emits id then uid, and read consumes them in the same order. That order
 * must also match the member order in the type code, because the stream carries no field names.
 * insert and extract wrap these in a round trip through an Any, and extract first checks the Any's
 * type.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    using BusinessObjects.Enterprise.OcaFramework.Helper;
    
	internal class ObjectID_ExHelper
	{
		private static TypeCode typeCode_;
		public static void insert(Any any, ObjectID_Ex val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			ObjectID_ExHelper.write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), ObjectID_ExHelper.type());
		}
		public static ObjectID_Ex extract(Any any)
		{
			if (!any.type().equivalent(ObjectID_ExHelper.type()))
			{
				throw new BAD_OPERATION();
			}
			return ObjectID_ExHelper.read(any.create_input_stream());
		}
		public static TypeCode type()
		{
			if (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_ExHelper.typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				// Member order defines the struct layout: index 0 is id as an unsigned long, and
				// index 1 is uid as a wide string.
				StructMember[] members = new StructMember[2];
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember structMember = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				structMember.name = "id";
				structMember.type = orb.get_primitive_tc(TCKind.tk_ulong);
				members[0] = structMember;
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember structMember2 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				structMember2.name = "uid";
				structMember2.type = orb.get_primitive_tc(TCKind.tk_wstring);
				members[1] = structMember2;
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_ExHelper.typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_ExHelper.id(), "ObjectID_Ex", members);
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAi/ObjectID_Ex:1.0";
		}
		public static ObjectID_Ex read(InputStream in_Renamed)
		{
			ObjectID_Ex result = new ObjectID_Ex();
			// id goes through UIDHelper, which reads the same unsigned long that the type code
			// declares, so the two stay in step.
			result.id = UIDHelper.read(in_Renamed);
			result.uid = in_Renamed.read_wstring();
			return result;
		}
		public static void write(OutputStream out_Renamed, ObjectID_Ex val)
		{
			// Writing must follow the same field order as read, or the receiver takes the uid
			// bytes as the id.
			UIDHelper.write(out_Renamed, val.id);
			out_Renamed.write_wstring(val.uid);
		}
	}
}
