/*
 * Holds two Int16 values for the listener interface, computed at type initialization through
 * SupportClassEBUS.Identity and cast down to 16 bits.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage;
	
	//
	// Generated from des InfoStore.idl
	//
	
	using System;
	
	internal struct InfoCollectionListener_Fields
	{
		public static readonly System.Int16 interface_num = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(29L);
		public static readonly System.Int16 ERR_UNDEFINED = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(7424L);
	}
}
