/*
 * Represents an IDL enum of plugin categories as a class with one shared instance per value,
 * numbered 0 to 5. Each constructor records its instance in a static table, which from_int indexes
 * to turn a wire integer back into the instance.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage
{
	internal class plugin_category : IDLEntity
	{
		private int value_;
		public const int _Unknown = 0;
		public const int _Desktop = 1;
		public const int _Admin = 2;
		public const int _Auth = 3;
		public const int _Dest = 4;
		public const int _Meta = 5;
		/// <summary>
		/// It must come before the instance fields, because static initializers run top to bottom
		/// and each constructor writes into this array. Its size is 6, one slot per value.
		/// </summary>
		private static plugin_category[] values_ = new plugin_category[6];
		public static readonly plugin_category Unknown = new plugin_category(_Unknown);
		public static readonly plugin_category Desktop = new plugin_category(_Desktop);
		public static readonly plugin_category Admin = new plugin_category(_Admin);
		public static readonly plugin_category Auth = new plugin_category(_Auth);
		public static readonly plugin_category Dest = new plugin_category(_Dest);
		public static plugin_category Meta = new plugin_category(_Meta);
		
		internal plugin_category(int value_)
		{
			// Registers this instance as the one returned for its value.
			values_[value_] = this;
			this.value_ = value_;
		}
		
		public int value_Renamed()
		{
			return value_;
		}
		
		public static plugin_category from_int(int value_)
		{
			// Array lookup: from_int(4) returns Dest. A value outside 0 to 5 throws
			// IndexOutOfRangeException.
			return values_[value_];
		}
	}
}
