/*
 * Models the GIOP 1.2 locate status as a fixed set of singleton objects, one per integer code,
 * with a lookup from the code back to its object.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class LocateStatusType_1_2 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public const int _UNKNOWN_OBJECT = 0;
		public const int _OBJECT_HERE = 1;
		public const int _OBJECT_FORWARD = 2;
		public const int _OBJECT_FORWARD_PERM = 3;
		public const int _LOC_SYSTEM_EXCEPTION = 4;
		public const int _LOC_NEEDS_ADDRESSING_MODE = 5;
		
		/// <summary>
		/// Must be declared before the static instances below: static initializers run in text
		/// order, and each constructor stores itself in this array.
		/// </summary>
		private static LocateStatusType_1_2[] values_ = new LocateStatusType_1_2[6];
		private int value_;
		
		public static readonly LocateStatusType_1_2 UNKNOWN_OBJECT = new LocateStatusType_1_2(_UNKNOWN_OBJECT);
		public static readonly LocateStatusType_1_2 OBJECT_HERE = new LocateStatusType_1_2(_OBJECT_HERE);
		public static readonly LocateStatusType_1_2 OBJECT_FORWARD = new LocateStatusType_1_2(_OBJECT_FORWARD);
		public static readonly LocateStatusType_1_2 OBJECT_FORWARD_PERM = new LocateStatusType_1_2(_OBJECT_FORWARD_PERM);
		public static readonly LocateStatusType_1_2 LOC_SYSTEM_EXCEPTION = new LocateStatusType_1_2(_LOC_SYSTEM_EXCEPTION);
		public static readonly LocateStatusType_1_2 LOC_NEEDS_ADDRESSING_MODE = new LocateStatusType_1_2(_LOC_NEEDS_ADDRESSING_MODE);
		
		internal LocateStatusType_1_2(int value_Renamed)
		{
			values_[value_Renamed] = this;
			this.value_ = value_Renamed;
		}
		
		public int value_Renamed()
		{
			return value_;
		}
		
		public static LocateStatusType_1_2 from_int(int value_Renamed)
		{
			// Returns the shared instance, so from_int(2) gives OBJECT_FORWARD; a value outside 0
			// to 5 throws IndexOutOfRangeException.
			return values_[value_Renamed];
		}
	}
}
