/*
 * Marshals STATUS, an alias whose underlying IDL type is unsigned long, kept in a C# int. type()
 * builds and caches the alias TypeCode that insert and extract tag and check. read and write
 * handle the raw unsigned long on a stream.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class STATUSHelper
	{
		private static TypeCode typeCode_;
		public static void insert(Any any, int val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			any.read_value(input, type());
		}
		public static int extract(Any any)
		{
			int result;
			// A TypeCode that is not equivalent to the STATUS alias means the Any holds another
			// type, so BAD_OPERATION is thrown.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());

			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				var orb = ORBHelper.init();
				// The alias TypeCode uses id() and the name STATUS over the primitive tk_ulong.
				typeCode_ = orb.create_alias_tc(id(), "STATUS", orb.get_primitive_tc(TCKind.tk_ulong));
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/STATUS:1.0";
		}
		public static int read(InputStream in_Renamed)
		{
			return in_Renamed.read_ulong();
		}
		public static void write(OutputStream out_Renamed, int val)
		{
			// The int is written unchanged as an unsigned long.
			out_Renamed.write_ulong(val);
		}
	}
}
