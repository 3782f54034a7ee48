//
// GIOP.LocateRequestHeader_1_0.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	/// <summary>
	/// Holds a request id and an object key as raw bytes.
	/// </summary>
	internal class LocateRequestHeader_1_0:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{public int request_id;
	public byte[] object_key;
	public LocateRequestHeader_1_0()
	{
	}
	public LocateRequestHeader_1_0(int request_id, byte[] object_key)
	{
	this.request_id = request_id;
	// Stores the caller's array reference rather than a copy, so later changes to that array show
	// through object_key.
	this.object_key = object_key;
	}
	}
}
