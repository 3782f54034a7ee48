/*
 * Marshals UIDs, an alias over a sequence of wide strings, as C# string arrays. On the wire the
 * sequence is a count followed by that many strings. read and write keep this order so that either
 * side can rebuild the array. For example, ["a", "b"] goes out as 2, "a", "b".
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    using BusinessObjects.Enterprise.OcaFramework.Helper;
    
	internal class UIDsHelper
	{
		private static TypeCode typeCode_;
		public static void insert(Any any, string[] val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			UIDsHelper.write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), UIDsHelper.type());
		}
		public static string[] extract(Any any)
		{
			if (!any.type().equivalent(UIDsHelper.type()))
			{
				throw new BAD_OPERATION();
			}
			return UIDsHelper.read(any.create_input_stream());
		}
		public static TypeCode type()
		{
			if (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDsHelper.typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				// A bound of 0 makes the sequence unbounded in CORBA, so the type code sets no
				// length limit.
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDsHelper.typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDsHelper.id(), "UIDs", orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_wstring)));
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAi/UIDs:1.0";
		}
		public static string[] read(InputStream in_Renamed)
		{
            string[] values;

			int number = in_Renamed.read_ulong();
			// A count of 0 gives an empty array, not null.
			values = new string[number];
			for (int i = 0; i < number; i++)
			{
				values[i] = in_Renamed.read_wstring();
			}
            return values;
		}
		public static void write(OutputStream out_Renamed, string[] val)
		{
			// The length is written first so that read knows how many strings follow.
			int number = val.Length;
			out_Renamed.write_ulong(number);
			for (int i = 0; i < number; i++)
			{
				out_Renamed.write_wstring(val[i]);
			}
		}
	}
}
