// The DynamicAny local interfaces; their helpers and holders name them only as types.
namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{
	public interface DynAny : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface DynFixed : DynAny
	{
	}
	public interface DynEnum : DynAny
	{
	}
	public interface DynStruct : DynAny
	{
	}
	public interface DynUnion : DynAny
	{
	}
	public interface DynSequence : DynAny
	{
	}
	public interface DynArray : DynAny
	{
	}
	public interface DynValue : DynAny
	{
	}
}
