//
// GIOP.FragmentHeader_1_2.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	/// <summary>
	/// Holds only the request id of a fragment header, with no other fields or logic.
	/// </summary>
	internal class FragmentHeader_1_2:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{public int request_id;
	public FragmentHeader_1_2()
	{
	}
	public FragmentHeader_1_2(int request_id)
	{
	this.request_id = request_id;
	}
	}
}
