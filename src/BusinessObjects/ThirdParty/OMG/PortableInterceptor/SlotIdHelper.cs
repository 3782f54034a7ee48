/*
 * Gives the SlotId repository id for a value carried as a plain Int32. Because the value is an
 * int, there is no narrow method. insert, extract, read and write throw MARSHAL, and type throws
 * BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	internal class SlotIdHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, System.Int32 val)
		{
			throw new MARSHAL();
		}
		
		public static System.Int32 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableInterceptor/SlotId:1.0";
		}
		
		public static int read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, System.Int32 val)
		{
			throw new MARSHAL();
		}
	}
}
