/*
 * Provides static CORBA helper operations for Current. id gives the repository ID and narrow
 * converts a CORBA object reference to Current. insert, extract, read and write throw MARSHAL and
 * type throws BAD_OPERATION, so Current values are not marshalled through Any or streams here.
 */
namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	
	using BAD_OPERATION				= BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	using BAD_PARAM					= BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM;
	using MARSHAL					= BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL;
	using Any						= BusinessObjects.ThirdParty.OMG.CORBA.Any;
	using InputStream				= BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	using OutputStream				= BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using TypeCode					= BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
    using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
	internal class CurrentHelper
	{
		public static void  insert(Any any, Current val)
		{
			throw new MARSHAL();
		}
		
		public static Current extract(Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		/// <summary>
		/// The repository ID identifies the Current IDL type.
		/// </summary>
		public static System.String id()
		{
			return "IDL:omg.org/PortableInterceptor/Current:1.0";
		}
		
		public static Current read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, Current val)
		{
			throw new MARSHAL();
		}
		
        /// <summary>
        /// Null passes through as null. A non-null reference is cast in place, so it must already
        /// be a Current.
        /// </summary>
        public static Current narrow(Object val)
		{
			if (val != null)
			{
				try
				{
					return ((Current) val);
				}
				catch (System.InvalidCastException)
				{
					// A reference of the wrong type becomes the CORBA BAD_PARAM exception rather
					// than a .NET cast error.
					throw new BAD_PARAM();
				}
			}
			return null;
		}
	}
}
