/*
 * Supplies the InconsistentTypeCode repository id that the exception's constructors use. Every
 * other method throws instead of marshalling: MARSHAL for the Any and stream methods,
 * BAD_OPERATION for type.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage
{
	
	/// <summary>
	/// Generated from IDL definition of exception "InconsistentTypeCode".
	/// </summary> 
	
	internal class InconsistentTypeCodeHelper
	{
		/// <summary>
		/// Throws at once, leaving the Any unchanged.
		/// </summary>
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCode value_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCode extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// type() never returns a TypeCode, so callers cannot compare an Any against it.
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return _id;
		}
		/// <summary>
		/// Read by both InconsistentTypeCode constructors to form the exception message.
		/// </summary>
		private static System.String _id = "IDL:omg.org/CORBA/ORB/InconsistentTypeCode:1.0";
		
		/// <summary>
		/// Throws without reading from the stream.
		/// </summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCode read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCode value_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
	}
}
