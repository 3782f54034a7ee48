// The SDK's property bag and property (implemented by Properties.Internal.SDKPropertyBag and its SDKProperty).
namespace BusinessObjects.Enterprise.Properties
{
	public interface IProperties : System.Collections.IEnumerable
	{
		int Count {get;}
		IProperty this[object id] {get;set;}
		IProperty GetProperty(object id);
		IProperty Add(object id, object value, Internal.PropertyFlags flags);
		void SetProperty(object id, object value);
		object Remove(object id);
	}

	public interface IProperty
	{
		int ID {get;}
		object Value {get;set;}
		bool Boolean {get;}
		bool IsContainer {get;}
		Internal.PropertyFlags Flags {get;set;}
	}
}

namespace BusinessObjects.Enterprise.Properties.Internal
{
	/// <summary>Property flags (the values of Lib.Properties.Property's flag constants).</summary>
	public enum PropertyFlags
	{
		Bag = 0x08000000
	}
}
