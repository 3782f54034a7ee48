/*
 * Describes one entry of the explicit int-valued cache result, holding a right number, an object
 * type, a principal ID and an int value in public fields.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitDWordSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	public sealed class AdmLoadCacheExplicitDWordSeqElem:IDLEntity
	{
		public int Right;
		public string ObjectType;
		public string PrincipalID;
		public int Value;
		
		/// <summary>
		/// Leaves both strings null and both ints at 0.
		/// </summary>
		public AdmLoadCacheExplicitDWordSeqElem()
		{
		}
		
		public AdmLoadCacheExplicitDWordSeqElem(int Right, string ObjectType, string PrincipalID, int Value)
		{
			this.Right = Right;
			this.ObjectType = ObjectType;
			this.PrincipalID = PrincipalID;
			this.Value = Value;
		}
	}
}
