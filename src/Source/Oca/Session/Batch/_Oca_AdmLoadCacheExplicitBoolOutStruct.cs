/*
 * Carries an array of AdmLoadCacheExplicitBoolSeqElem entries as a plain IDL struct with no logic
 * of its own; AdmLoadCacheExplicitBoolOutStructHelper handles its stream form.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitBoolOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStructHelper;
using AdmLoadCacheExplicitBoolSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	public sealed class AdmLoadCacheExplicitBoolOutStruct:IDLEntity
	{
		/// <summary>
		/// Null after the parameterless constructor; the other constructor keeps the caller's array
		/// reference, so later changes to that array show here.
		/// </summary>
		public AdmLoadCacheExplicitBoolSeqElem[] Elements;
		
		public AdmLoadCacheExplicitBoolOutStruct()
		{
		}
		
		public AdmLoadCacheExplicitBoolOutStruct(AdmLoadCacheExplicitBoolSeqElem[] Elements)
		{
			this.Elements = Elements;
		}
	}
}
