/*
 * Describes one entry of the explicit boolean cache result: a right number, an object type, a
 * principal ID and a flag, held in public fields that are set directly or through the
 * four-argument constructor.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitBoolSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	public sealed class AdmLoadCacheExplicitBoolSeqElem:IDLEntity
	{
		public int Right;
		public string ObjectType;
		public string PrincipalID;
		public bool Allowed;
		
		/// <summary>
		/// Leaves both strings null, Right at 0 and Allowed false.
		/// </summary>
		public AdmLoadCacheExplicitBoolSeqElem()
		{
		}
		
		public AdmLoadCacheExplicitBoolSeqElem(int Right, string ObjectType, string PrincipalID, bool Allowed)
		{
			this.Right = Right;
			this.ObjectType = ObjectType;
			this.PrincipalID = PrincipalID;
			this.Allowed = Allowed;
		}
	}
}
