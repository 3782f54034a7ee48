/*
 * Returns the ObjectNotActive repository id, which that exception's constructors use as their base
 * text. insert, extract, read and write throw MARSHAL, and type throws BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class ObjectNotActiveHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ObjectNotActive val)
		{
			throw new MARSHAL();
		}
		
		public static ObjectNotActive extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/ObjectNotActive:1.0";
		}
		
		public static ObjectNotActive read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, ObjectNotActive val)
		{
			throw new MARSHAL();
		}
	}
}
