/*
 * Groups a right ID, a group ID, an object ID and an object type into one internal IDL struct with
 * no behavior of its own.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheInStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper;
namespace  BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	
	internal class AdmLoadCacheInStruct:IDLEntity
	{
		public int RightID;
		public string GroupID;
		public string ObjectID;
		public string ObjectType;
		
		public AdmLoadCacheInStruct()
		{
		}
		
		/// <summary>
		/// The arguments go in the order RightID, GroupID, ObjectID, ObjectType; the three strings
		/// share one type, so swapped string arguments still compile without warning.
		/// </summary>
		public AdmLoadCacheInStruct(int RightID, string GroupID, string ObjectID, string ObjectType)
		{
			this.RightID = RightID;
			this.GroupID = GroupID;
			this.ObjectID = ObjectID;
			this.ObjectType = ObjectType;
		}
	}
}
