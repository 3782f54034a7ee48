/*
 * Holds the repository id that AdapterInactive uses to build its base text, returned by id. The
 * other members do no marshalling: insert, extract, read and write throw MARSHAL, and type throws
 * BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAManagerPackage
{
	class AdapterInactiveHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdapterInactive val)
		{
			throw new MARSHAL();
		}
		
		public static AdapterInactive extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POAManager/AdapterInactive:1.0";
		}
		
		public static AdapterInactive read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, AdapterInactive val)
		{
			throw new MARSHAL();
		}
	}
}
