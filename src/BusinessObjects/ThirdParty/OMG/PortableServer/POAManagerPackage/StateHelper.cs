/*
 * Returns the repository id for State. State values can't be marshalled through this helper:
 * insert, extract, read and write throw MARSHAL, and type throws BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAManagerPackage
{
	class StateHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, State val)
		{
			throw new MARSHAL();
		}
		
		public static State extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POAManager/State:1.0";
		}
		
		public static State read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, State val)
		{
			throw new MARSHAL();
		}
	}
}
