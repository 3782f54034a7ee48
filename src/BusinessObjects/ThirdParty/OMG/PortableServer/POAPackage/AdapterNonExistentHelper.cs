/*
 * Returns the repository id used by the AdapterNonExistent constructors. insert, extract, read and
 * write throw MARSHAL, and type throws BAD_OPERATION, so nothing is converted to or from an Any or
 * stream.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class AdapterNonExistentHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdapterNonExistent val)
		{
			throw new MARSHAL();
		}
		
		public static AdapterNonExistent extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/AdapterNonExistent:1.0";
		}
		
		public static AdapterNonExistent read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, AdapterNonExistent val)
		{
			throw new MARSHAL();
		}
	}
}
