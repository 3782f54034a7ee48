/*
 * Holds a single Reason integer, set directly or through the one-argument constructor.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	internal sealed class RightInfoOutStruct:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int Reason;
		public RightInfoOutStruct()
		{
		}
		public RightInfoOutStruct(int Reason)
		{
			this.Reason = Reason;
		}
	}
}
