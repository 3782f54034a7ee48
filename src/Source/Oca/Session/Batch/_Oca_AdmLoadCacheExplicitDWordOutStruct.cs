/*
 * Carries an array of AdmLoadCacheExplicitDWordSeqElem entries, the int-valued match of the
 * boolean out struct, and leaves its encoding to AdmLoadCacheExplicitDWordOutStructHelper.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitDWordOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper;
using AdmLoadCacheExplicitDWordSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	public sealed class AdmLoadCacheExplicitDWordOutStruct:IDLEntity
	{
		/// <summary>
		/// Stays null with the empty constructor; the other constructor keeps the given array
		/// reference, so later edits to that array show here.
		/// </summary>
		public AdmLoadCacheExplicitDWordSeqElem[] Elements;
		
		public AdmLoadCacheExplicitDWordOutStruct()
		{
		}
		
		public AdmLoadCacheExplicitDWordOutStruct(AdmLoadCacheExplicitDWordSeqElem[] Elements)
		{
			this.Elements = Elements;
		}
	}
}
