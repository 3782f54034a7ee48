/*
 * Maps the UID alias, an unsigned long on the wire, to a C# int. type() builds the alias over the
 * primitive unsigned long type code once and caches it. insert, extract, read and write follow the
 * same Any round trip and type check as the other helpers here.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    using BusinessObjects.Enterprise.OcaFramework.Helper;
    
	internal class UIDHelper
	{
		private static TypeCode typeCode_;
		public static void insert(Any any, int val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			UIDHelper.write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), UIDHelper.type());
		}
		public static int extract(Any any)
		{
			if (!any.type().equivalent(UIDHelper.type()))
			{
				throw new BAD_OPERATION();
			}
			return UIDHelper.read(any.create_input_stream());
		}
		public static TypeCode type()
		{
			if (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.id(), "UID", orb.get_primitive_tc(TCKind.tk_ulong));
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAi/UID:1.0";
		}
		/// <summary>
		/// The unsigned value comes back as a signed int, and that type cannot hold ids above
		/// 2147483647 as positive numbers.
		/// </summary>
		public static int read(InputStream in_Renamed)
		{
			return in_Renamed.read_ulong();
		}
		public static void write(OutputStream out_Renamed, int val)
		{
			out_Renamed.write_ulong(val);
		}
	}
}
