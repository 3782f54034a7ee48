/*
 * Helper for the InetAddr byte-sequence type. Only id() returns a value, the repository id string;
 * insert, extract, read and write throw MARSHAL and type() throws BAD_OPERATION, so an address
 * cannot be carried in an Any or a stream through this class.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	
	internal class InetAddrHelper
	{
		public static void  insert(Any any, sbyte[] val)
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static sbyte[] extract(Any any)
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:belralin.com/OCI/FSSLIOP/InetAddr:1.0";
		}
		
		public static sbyte[] read(InputStream in_Renamed)
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, sbyte[] val)
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
	}
}
