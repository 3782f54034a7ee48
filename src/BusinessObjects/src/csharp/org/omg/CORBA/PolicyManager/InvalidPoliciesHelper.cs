/*
 * Pairs InvalidPolicies with its repository id. Only id returns a value; insert, extract, read and
 * write throw MARSHAL, and type throws BAD_OPERATION.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage
{
	
	/// <summary>
	/// Generated from IDL definition of exception "InvalidPolicies".
	/// </summary>
	
	internal class InvalidPoliciesHelper
	{
		
		/// <summary>
		/// Throws unconditionally, so an InvalidPolicies cannot be placed in an Any through this
		/// helper.
		/// </summary>
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// Throws BAD_OPERATION here, unlike the MARSHAL thrown by the stream and Any methods.
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static System.String id()
		{
			return _id;
		}
		/// <summary>
		/// Also forms the start of every InvalidPolicies message.
		/// </summary>
		private static System.String _id = "IDL:omg.org/CORBA/PolicyManager/InvalidPolicies:1.0";
		
		/// <summary>
		/// Throws without consuming any input from the stream.
		/// </summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
	}
}
