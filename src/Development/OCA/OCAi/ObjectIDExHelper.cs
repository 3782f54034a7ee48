/*
 * Carries ObjectID_Ex values under an alias type code named ObjectIDEx, which wraps the
 * ObjectID_Ex struct type code. Reading and writing pass straight through to ObjectID_ExHelper, so
 * the wire bytes match the struct exactly and only the type code stored in an Any differs. insert
 * marshals the value into a fresh output stream and loads it back into the Any under the alias
 * type. extract refuses any Any whose type is not equivalent to that alias.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    using BusinessObjects.Enterprise.OcaFramework.Helper;
    
	internal class ObjectIDExHelper
	{
		/// <summary>
		/// Built on the first call to type() and reused after that.
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, ObjectID_Ex val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			ObjectIDExHelper.write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), ObjectIDExHelper.type());
		}
		public static ObjectID_Ex extract(Any any)
		{
			if (!any.type().equivalent(ObjectIDExHelper.type()))
			{
				throw new BAD_OPERATION();
			}
			return ObjectIDExHelper.read(any.create_input_stream());
		}
		public static TypeCode type()
		{
			if (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.id(), "ObjectIDEx", BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_ExHelper.type());
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAi/ObjectIDEx:1.0";
		}
		public static ObjectID_Ex read(InputStream in_Renamed)
		{
			return ObjectID_ExHelper.read(in_Renamed);
		}
		public static void write(OutputStream out_Renamed, ObjectID_Ex val)
		{
			ObjectID_ExHelper.write(out_Renamed, val);
		}
	}
}
