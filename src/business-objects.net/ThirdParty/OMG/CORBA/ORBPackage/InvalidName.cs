/*
 * User exception whose message is InvalidNameHelper's id, followed by a space and the reason when
 * one is given.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage
{
	/// <summary>
	/// Generated from IDL definition of exception "InvalidName".
	/// </summary> 
	
	internal class InvalidName:BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public InvalidName():base(BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidNameHelper.id())
		{
		}
		/// <summary>
		/// A null reason still adds the trailing space.
		/// </summary>
		public InvalidName(System.String reason):base(BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidNameHelper.id() + " " + reason)
		{
		}
	}
}
