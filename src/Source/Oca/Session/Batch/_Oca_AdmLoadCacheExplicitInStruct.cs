/*
 * Carries a single object ID string as a plain IDL struct with no behavior of its own.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitInStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	public sealed class AdmLoadCacheExplicitInStruct:IDLEntity
	{
		public string ObjectID;
		
		public AdmLoadCacheExplicitInStruct()
		{
		}
		
		public AdmLoadCacheExplicitInStruct(string ObjectID)
		{
			this.ObjectID = ObjectID;
		}
	}
}
