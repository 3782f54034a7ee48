/*
 * Helper for TransportInfo. id() returns its repository id string and narrow casts a CORBA object,
 * while insert, extract, read and write throw MARSHAL and type() throws BAD_OPERATION.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	
	internal class TransportInfoHelper
	{
		public static void  insert(Any any, TransportInfo val)
		{
          throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static TransportInfo extract(Any any)
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:belralin.com/OCI/FSSLIOP/TransportInfo:1.0";
		}
		
		public static TransportInfo read(InputStream in_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, TransportInfo val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		/// <summary>
		/// A null input gives null. A non-null object that is not a TransportInfo raises BAD_PARAM
		/// instead of letting the InvalidCastException escape.
		/// </summary>
		public static TransportInfo narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (TransportInfo) val;
				}
				catch (System.InvalidCastException e) { }
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			}
			
			return null;
		}
	}
}
