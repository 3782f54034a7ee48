using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// The flags of a property, as Property defines them.
	/// </summary>
	public class PropertyFlags
	{
		public const int NONE = Property.NONE;
		public const int DIRTY = Property.DIRTY;
		public const int CONTAINER = Property.BAG;
		public const int DELETED = Property.DELETE;
		public const int HIDDEN = Property.HIDDEN;
		public const int ENCRYPTED = Property.ENCRYPTED;
	}

	/// <summary>
	/// The flags a bag packer reads on an item.
	/// </summary>
	public class BagPackerItem_Flags
	{
		public const int IS_BAG = Property.BAG;
	}
}
