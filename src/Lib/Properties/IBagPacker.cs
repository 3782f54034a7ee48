using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Packs a property bag into its wire form.
	/// </summary>
	public interface IBagPacker
	{
		IBagPacker NestedPacker { get; }
		object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive);
		object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask);
	}
}
