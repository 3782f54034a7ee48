/*
 * Supplies the repository id that both ObjectAlreadyActive constructors start from. The rest of
 * the members throw: MARSHAL from insert, extract, read and write, and BAD_OPERATION from type.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class ObjectAlreadyActiveHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ObjectAlreadyActive val)
		{
			throw new MARSHAL();
		}
		
		public static ObjectAlreadyActive extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/ObjectAlreadyActive:1.0";
		}
		
		public static ObjectAlreadyActive read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, ObjectAlreadyActive val)
		{
			throw new MARSHAL();
		}
	}
}
