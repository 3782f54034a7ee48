/*
 * User exception whose message is the InconsistentTypeCode repository id, with an optional reason
 * appended after a single space.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage
{
	/// <summary>
	/// Generated from IDL definition of exception "InconsistentTypeCode".
	/// </summary> 
	
	internal class InconsistentTypeCode:BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public InconsistentTypeCode():base(BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCodeHelper.id())
		{
		}
		/// <summary>
		/// Example: reason "x" gives "IDL:omg.org/CORBA/ORB/InconsistentTypeCode:1.0 x".
		/// </summary>
		public InconsistentTypeCode(System.String reason):base(BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InconsistentTypeCodeHelper.id() + " " + reason)
		{
		}
	}
}
