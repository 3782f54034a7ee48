/*
 * Plain data carrier for one right removal: a RightID integer plus group, object and object-type
 * strings. It is filled field by field or all at once through the four-argument constructor.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	internal sealed class RemoveRightInStruct:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int RightID;
		public System.String GroupID;
		public System.String ObjectID;
		public System.String ObjectType;
		public RemoveRightInStruct()
		{
		}
		public RemoveRightInStruct(int RightID, System.String GroupID, System.String ObjectID, System.String ObjectType)
		{
			this.RightID = RightID;
			this.GroupID = GroupID;
			this.ObjectID = ObjectID;
			this.ObjectType = ObjectType;
		}
	}
}
