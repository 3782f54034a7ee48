/*
 * Provides the id that AdapterAlreadyExists passes to its base constructor. Any conversion and
 * stream members (insert, extract, read, write) throw MARSHAL, and type throws BAD_OPERATION, so
 * id is the one member that returns.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class AdapterAlreadyExistsHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdapterAlreadyExists val)
		{
			throw new MARSHAL();
		}
		
		public static AdapterAlreadyExists extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/AdapterAlreadyExists:1.0";
		}
		
		public static AdapterAlreadyExists read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, AdapterAlreadyExists val)
		{
			throw new MARSHAL();
		}
	}
}
