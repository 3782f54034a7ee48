//
// GIOP.IORAddressingInfo.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	/// <summary>
	/// Pairs an IOR with selected_profile_index; both constructors only store values, so the
	/// parameterless one leaves ior null and the index zero.
	/// </summary>
	internal class IORAddressingInfo:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{public int selected_profile_index;
	public BusinessObjects.ThirdParty.OMG.IOP.IOR ior;
	public IORAddressingInfo()
	{
	}
	public IORAddressingInfo(int selected_profile_index, BusinessObjects.ThirdParty.OMG.IOP.IOR ior)
	{
	this.selected_profile_index = selected_profile_index;
	this.ior = ior;
	}
	}
}
