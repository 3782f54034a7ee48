/*
 * Gives the repository id that InvalidPolicy passes to its base. The Any and stream members throw
 * MARSHAL and type throws BAD_OPERATION, so index is never written or read here.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class InvalidPolicyHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, InvalidPolicy val)
		{
			throw new MARSHAL();
		}
		
		public static InvalidPolicy extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/InvalidPolicy:1.0";
		}
		
		public static InvalidPolicy read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, InvalidPolicy val)
		{
			throw new MARSHAL();
		}
	}
}
