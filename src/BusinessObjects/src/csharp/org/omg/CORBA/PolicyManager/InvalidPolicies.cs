/*
 * User exception carrying the indices of rejected policies, with its message built from the
 * InvalidPolicies repository id.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage
{
	/// <summary>
	/// Generated from IDL definition of exception "InvalidPolicies".
	/// </summary> 
	
	internal class InvalidPolicies:BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public InvalidPolicies():base(BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPoliciesHelper.id())
		{
		}
		
		public InvalidPolicies(short[] indices):base(BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPoliciesHelper.id())
		{
			this.indices = indices;
		}
		/// <summary>
		/// The message becomes the id, a space, then the reason; reason "bad" gives
		/// "IDL:omg.org/CORBA/PolicyManager/InvalidPolicies:1.0 bad".
		/// </summary>
		public InvalidPolicies(System.String _reason, short[] indices):base(BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPoliciesHelper.id() + " " + _reason)
		{
			this.indices = indices;
		}
		/// <summary>
		/// Stays null with the parameterless constructor.
		/// </summary>
		public short[] indices;
	}
}
