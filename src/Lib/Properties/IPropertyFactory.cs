using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Makes the properties and nested bags of a property bag.
	/// </summary>
	public interface IPropertyFactory
	{
		Property makeProperty(int id, Object value, int flags, PropertyBag container);
		Property makeProperty(int id, Object value, int flags, int type, PropertyBag container);
		PropertyBag makePropertyBag();
	}
}
