using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Told when a property changes.
	/// </summary>
	public interface IPropertyChangeListener
	{
		void propertyChange(Property prop);
	}
}
