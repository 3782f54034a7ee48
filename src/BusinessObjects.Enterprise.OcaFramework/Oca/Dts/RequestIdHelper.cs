/*
 * Treats RequestId as an alias of the CORBA unsigned long, held in a C# int. read and write move
 * exactly one ulong, and insert and extract wrap that in an Any. type() caches an alias TypeCode
 * built from id() and the ulong primitive, and extract refuses any Any whose type is not
 * equivalent to that alias.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class RequestIdHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static System.String id()
		{
			return "IDL:img.galteto.com/OCA/OCAsa/RequestId:1.0";
		}
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The Any is filled by reading back what write produced, tagged with the alias
			// TypeCode rather than plain ulong.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			int value_Renamed = 0;
			value_Renamed = istream.read_ulong();
			return value_Renamed;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				// The TypeCode is created only on the first call; later calls return the cached
				// instance.
				typeCode_ = orb.create_alias_tc(
				BusinessObjects.Enterprise.OcaFramework.Oca.Dts.RequestIdHelper.id(), "RequestId", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong));
			}
			return typeCode_;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, int value_Renamed)
		{
			ostream.write_ulong(value_Renamed);
		}
	}
}
