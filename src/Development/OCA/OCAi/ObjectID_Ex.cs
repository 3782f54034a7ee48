/*
 * Pairs an integer id with a string uid as a CORBA IDL data entity whose fields are public and
 * settable.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	public class ObjectID_Ex : IDLEntity
	{
		public int id;
		public string uid;
		public ObjectID_Ex()
		{
		}
		public ObjectID_Ex(int id, string uid)
		{
			this.id = id;
			this.uid = uid;
		}
	}
}
