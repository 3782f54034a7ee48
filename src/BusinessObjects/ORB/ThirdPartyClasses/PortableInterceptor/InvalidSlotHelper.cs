/*
 * Provides static CORBA helper operations for the InvalidSlot type. id returns its repository ID.
 * insert, extract, read and write throw MARSHAL, and type throws BAD_OPERATION. No narrow is
 * defined here.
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
	internal class InvalidSlotHelper
	{
		public static void  insert(Any any, InvalidSlot val)
		{
			throw new MARSHAL();
		}
		
		public static InvalidSlot extract(Any any)
		{
			throw new MARSHAL();
		}
		
		public static TypeCode type()
		{
			throw new BAD_OPERATION();
		}
		
		/// <summary>
		/// The repository ID names InvalidSlot in the PortableInterceptor module at version 1.0.
		/// </summary>
		public static System.String id()
		{
			return "IDL:omg.org/PortableInterceptor/InvalidSlot:1.0";
		}
		
		public static InvalidSlot read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public static void  write(OutputStream out_Renamed, InvalidSlot val)
		{
			throw new MARSHAL();
		}
	}
}
