/*
 * Models a fixed set of fourteen batch output tags as singleton objects, each carrying an integer
 * code from 0 to 13. Each instance registers itself in a shared static table when it is
 * constructed, so from_int can map a wire integer back to the same object, and the int constants
 * allow switching on value_Renamed().
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	/// <summary>
	/// Generated from IDL enum "BatchOutTag" 
	/// </summary>

	internal class BatchOutTag : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity 
	{
		// type-safe enum pattern
		private static BatchOutTag[] values_ = new BatchOutTag[14];
		private int value_;

		public const int _CallFailureOutTAG = 0;
		public static readonly BatchOutTag CallFailureOutTAG = new BatchOutTag(0);
		public const int _RightInfoOutTAG = 1;
		public static readonly BatchOutTag RightInfoOutTAG = new BatchOutTag(1);
		public const int _LoadCacheBoolOutTAG = 2;
		public static readonly BatchOutTag LoadCacheBoolOutTAG = new BatchOutTag(2);
		public const int _LoadCacheDWordOutTAG = 3;
		public static readonly BatchOutTag LoadCacheDWordOutTAG = new BatchOutTag(3);
		public const int _LoadCacheStringOutTAG = 4;
		public static readonly BatchOutTag LoadCacheStringOutTAG = new BatchOutTag(4);
		public const int _AdmRightInfoOutTAG = 5;
		public static readonly BatchOutTag AdmRightInfoOutTAG = new BatchOutTag(5);
		public const int _AdmLoadCacheBoolOutTAG = 6;
		public static readonly BatchOutTag AdmLoadCacheBoolOutTAG = new BatchOutTag(6);
		public const int _AdmLoadCacheDWordOutTAG = 7;
		public static readonly BatchOutTag AdmLoadCacheDWordOutTAG = new BatchOutTag(7);
		public const int _AdmLoadCacheStringOutTAG = 8;
		public static readonly BatchOutTag AdmLoadCacheStringOutTAG = new BatchOutTag(8);
		public const int _PrincipalsOutTAG = 9;
		public static readonly BatchOutTag PrincipalsOutTAG = new BatchOutTag(9);
		public const int _ProgIdsWithCustomRightsOutTAG = 10;
		public static readonly BatchOutTag ProgIdsWithCustomRightsOutTAG = new BatchOutTag(10);
		public const int _CheckExplicitRightDenyOutTAG = 11;
		public static readonly BatchOutTag CheckExplicitRightDenyOutTAG = new BatchOutTag(11);
		public const int _AdmLoadCacheExplicitBoolOutTAG = 12;
		public static readonly BatchOutTag AdmLoadCacheExplicitBoolOutTAG = new BatchOutTag(12);
		public const int _AdmLoadCacheExplicitDWordOutTAG = 13;
		public static readonly BatchOutTag AdmLoadCacheExplicitDWordOutTAG = new BatchOutTag(13);
		public int value_Renamed()
		{
			return value_;
		}

		/// <summary>
		/// Returns the registered instance itself; for example, from_int(4) gives
		/// LoadCacheStringOutTAG, so reference comparison with the static fields works. A code
		/// below 0 or above 13 throws IndexOutOfRangeException.
		/// </summary>
		public static BatchOutTag from_int(int value)
		{
			return values_[value];
		}

		internal BatchOutTag(int value)
		{
			// A second instance built with the same code replaces the earlier entry in the table.
			values_[value] = this;
			this.value_ = value;
		}
	}
}
