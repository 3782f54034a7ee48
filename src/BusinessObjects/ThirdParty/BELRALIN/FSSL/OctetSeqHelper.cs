/*
 * Supplies CORBA helper operations for octet sequences. Only id does work, returning the
 * repository id string. The Any and stream operations all throw MARSHAL and type throws
 * BAD_OPERATION. insert and write take byte arrays, while extract and read are declared to return
 * sbyte arrays.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	using BusinessObjects.ThirdParty.OMG.CORBA;

	public sealed class OctetSeqHelper
	{
	    	public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, byte[] val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static sbyte[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}

		public static string id()
		{
			return "IDL:belralin.com/FSSL/OctetSeq:1.0";
		}

		public static sbyte[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, byte[] val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
	}
}
