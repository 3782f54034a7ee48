/*
 * Holds a GIOP 1.2 locate request header: the request id and the target address it asks about.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class LocateRequestHeader_1_2 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int request_id;
		public TargetAddress target;
		public LocateRequestHeader_1_2()
		{
		}
		public LocateRequestHeader_1_2(int request_id, TargetAddress target)
		{
			this.request_id = request_id;
			this.target = target;
		}
	}
}
