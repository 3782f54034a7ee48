//
// GIOP.LocateReplyHeader_1_2.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	internal class LocateReplyHeader_1_2:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{public int request_id;
	public LocateStatusType_1_2 locate_status;
	/// <summary>
	/// Leaves request_id at zero and locate_status at the default of its type.
	/// </summary>
	public LocateReplyHeader_1_2()
	{
	}
	public LocateReplyHeader_1_2(int request_id, LocateStatusType_1_2 locate_status)
	{
	this.request_id = request_id;
	this.locate_status = locate_status;
	}
	}
}
