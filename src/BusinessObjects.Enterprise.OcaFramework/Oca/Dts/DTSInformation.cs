/*
 * Declares two short error codes, taken from SupportClassEBUS.Identity applied to 0 and 1. It also
 * declares the DTSInformation interface, which adds nothing beyond its operations interface and
 * the CORBA object and IDL entity bases.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal struct DTSInformation_Fields
	{
		public static readonly short ERR_UNDEFINED=
    (short) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(0L);
		public static readonly short ERR_INVALIDPARAMS=
    (short) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(1L);
	}
	internal interface DTSInformation:BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
}
