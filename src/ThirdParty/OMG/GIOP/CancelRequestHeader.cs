//
// GIOP.CancelRequestHeader.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	/// <summary>
	/// Plain data carrier that holds only a request id and has no behaviour of its own.
	/// </summary>
	internal class CancelRequestHeader:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{public int request_id;
	public CancelRequestHeader()
	{
	}
	public CancelRequestHeader(int request_id)
	{
	this.request_id = request_id;
	}
	}
}
