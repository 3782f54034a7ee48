/*
 * Models the BatchInTag IDL enum as a class with one shared instance per value, so tags can be
 * compared by reference and mapped back from integers. Each of the fifteen integer constants 0 to
 * 14 has a matching static instance. The constructor records every instance in values_, and
 * from_int looks values up there. The integer constants serve as switch labels and wire values,
 * while the instances are what BatchInChunk and the helpers pass around.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	internal class BatchInTag : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		/// <summary>
		/// These integer values of the tags double as ordinals on the wire and as indexes into
		/// values_, so they must run from 0 without gaps.
		/// </summary>
		public const int _LoadCacheBoolInTAG = 0;
		public const int _LoadCacheDWordInTAG = 1;
		public const int _LoadCacheStringInTAG = 2;
		public const int _AdmLoadCacheBoolInTAG = 3;
		public const int _AdmLoadCacheDWordInTAG = 4;
		public const int _AdmLoadCacheStringInTAG = 5;
		public const int _GrantRightBoolInTAG = 6;
		public const int _GrantRightDWordInTAG = 7;
		public const int _GrantRightStringInTAG = 8;
		public const int _RemoveRightInTAG = 9;
		public const int _PrincipalsInTAG = 10;
		public const int _ProgIdsWithCustomRightsInTAG = 11;
		public const int _CheckExplicitRightDenyInTAG = 12;
		public const int _AdmLoadCacheExplicitBoolInTAG = 13;
		public const int _AdmLoadCacheExplicitDWordInTAG = 14;
		/// <summary>
		/// The tag's integer value, fixed at construction.
		/// </summary>
		private int value_;
		/// <summary>
		/// Registers the new instance under its value, then stores that value. An argument outside
		/// 0 to 14 throws at the array index, so no instance is created with another value.
		/// </summary>
		internal BatchInTag(int value_Renamed) {
			values_[value_Renamed] = this;
			value_ = value_Renamed;
		}
		
		public int value_Renamed() {
			return value_;
		}
		
		/// <summary>
		/// Maps an integer back to its shared instance. Values 0 to 14 give the static fields
		/// below, and any other value throws IndexOutOfRangeException.
		/// </summary>
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag from_int(int value_Renamed) {
			return values_[value_Renamed];
		}
		
		/// <summary>
		/// This array must stay above the instances. Static field initializers run in text order,
		/// so the array exists before the constructors below write into it. If it were moved
		/// further down, the first constructor call would find it null.
		/// </summary>
		private static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag[] values_ = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag[15];
		/// <summary>
		/// Creating each instance fills its slot in values_, so after static initialization all
		/// fifteen slots are set, from LoadCacheBoolInTAG at 0 to AdmLoadCacheExplicitDWordInTAG at
		/// 14.
		/// </summary>
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag LoadCacheBoolInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_LoadCacheBoolInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag LoadCacheDWordInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_LoadCacheDWordInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag LoadCacheStringInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_LoadCacheStringInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag AdmLoadCacheBoolInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_AdmLoadCacheBoolInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag AdmLoadCacheDWordInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_AdmLoadCacheDWordInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag AdmLoadCacheStringInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_AdmLoadCacheStringInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag GrantRightBoolInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_GrantRightBoolInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag GrantRightDWordInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_GrantRightDWordInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag GrantRightStringInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_GrantRightStringInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag RemoveRightInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_RemoveRightInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag PrincipalsInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_PrincipalsInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag ProgIdsWithCustomRightsInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_ProgIdsWithCustomRightsInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag CheckExplicitRightDenyInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_CheckExplicitRightDenyInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag AdmLoadCacheExplicitBoolInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_AdmLoadCacheExplicitBoolInTAG);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag AdmLoadCacheExplicitDWordInTAG = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag(_AdmLoadCacheExplicitDWordInTAG);
	}
}
