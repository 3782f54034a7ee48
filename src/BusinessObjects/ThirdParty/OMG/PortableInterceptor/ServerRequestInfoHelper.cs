/*
 * Gives the ServerRequestInfo repository id and casts references through narrow. insert, extract,
 * read and write each throw MARSHAL, and type throws BAD_OPERATION, so this class never converts
 * the interface to or from an Any or a stream.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	internal class ServerRequestInfoHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ServerRequestInfo val)
		{
			throw new MARSHAL();
		}
		
		public static ServerRequestInfo extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableInterceptor/ServerRequestInfo:1.0";
		}
		
		public static ServerRequestInfo read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, ServerRequestInfo val)
		{
			throw new MARSHAL();
		}
		
		/// <summary>
		/// A null argument gives back null. A non-null value of the wrong type raises
		/// InvalidCastException, which is caught and turned into BAD_PARAM, so callers see only the
		/// CORBA exception.
		/// </summary>
		public static ServerRequestInfo narrow(Object val)
		{
			if (val != null)
			{
				try
				{
					return (ServerRequestInfo) val;
				}
				catch (System.InvalidCastException)
				{
				}
				throw new BAD_PARAM();
			}
			return null;
		}
	}
}
