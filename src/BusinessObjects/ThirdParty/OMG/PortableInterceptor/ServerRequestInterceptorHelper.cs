/*
 * Reports the ServerRequestInterceptor repository id and offers narrow as a checked cast. Every
 * Any and stream member (insert, extract, read, write) throws MARSHAL, and type throws
 * BAD_OPERATION, so the only working members are id and narrow.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	internal class ServerRequestInterceptorHelper
	{
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ServerRequestInterceptor val)
		{
			throw new MARSHAL();
		}
		
		public static ServerRequestInterceptor extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/PortableInterceptor/ServerRequestInterceptor:1.0";
		}
		
		public static ServerRequestInterceptor read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, ServerRequestInterceptor val)
		{
			throw new MARSHAL();
		}
		
		/// <summary>
		/// Null passes through as null. A value that is not a ServerRequestInterceptor makes the
		/// cast fail, and that failure surfaces as BAD_PARAM, not as InvalidCastException.
		/// </summary>
		public static ServerRequestInterceptor narrow(Object val)
		{
			if (val != null)
			{
				try
				{
					return (ServerRequestInterceptor) val;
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
