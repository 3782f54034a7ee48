// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal interface OcaEvent : OcaEventOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// The operations that an OcaEvent reference exposes, kept apart from its CORBA object
	/// behaviour.
	/// </summary>
	internal interface OcaEventOperations
	{
		int timecode();
		OcaEvent parent();
	}
}
