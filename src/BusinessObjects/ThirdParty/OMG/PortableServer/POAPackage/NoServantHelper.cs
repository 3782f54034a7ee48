/*
 * Returns the NoServant repository id used as that exception's base text. insert, extract, read
 * and write throw MARSHAL, and type throws BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class NoServantHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, NoServant val)
		{
			throw new MARSHAL();
		}
		
		public static NoServant extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/NoServant:1.0";
		}
		
		public static NoServant read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, NoServant val)
		{
			throw new MARSHAL();
		}
	}
}
