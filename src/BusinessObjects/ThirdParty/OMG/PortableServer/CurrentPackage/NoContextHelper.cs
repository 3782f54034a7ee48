/*
 * Supplies the repository id that the NoContext constructors pass to their base. Every Any and
 * stream member throws MARSHAL, and type throws BAD_OPERATION, so only id returns a value.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.CurrentPackage
{
	class NoContextHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, NoContext val)
		{
			throw new MARSHAL();
		}
		
		public static NoContext extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/Current/NoContext:1.0";
		}
		
		public static NoContext read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, NoContext val)
		{
			throw new MARSHAL();
		}
	}
}
