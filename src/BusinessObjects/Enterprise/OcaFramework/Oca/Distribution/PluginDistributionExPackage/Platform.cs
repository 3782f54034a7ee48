/*
 * Represents an IDL enum of platforms as a class with one shared instance per value. Each instance
 * registers itself in a static table, so from_int maps a wire integer back to that instance and
 * value_Renamed maps it forward.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage
{
	internal class Platform : IDLEntity
	{
		private int value_;
		public const int _NOT_SUPPORTED = 0;
		public const int _Win32_x86 = 1;
		public const int _Solaris_sparc = 2;
		public const int _Linux_x86 = 3;
		public const int _AIX_rs6000 = 4;
		public const int _HPUX_risc = 5;
		public const int _PLATFORM_INDEPENDENT = 6;
		/// <summary>
		/// It must be declared before the instance fields: C# runs static initializers in textual
		/// order, so each constructor below needs this array to exist. Its size of 7 covers the
		/// values 0 to 6.
		/// </summary>
		private static Platform[] values_ = new Platform[7];
		public static readonly Platform NOT_SUPPORTED = new Platform(_NOT_SUPPORTED);
		public static readonly Platform Win32_x86 = new Platform(_Win32_x86);
		public static readonly Platform Solaris_sparc = new Platform(_Solaris_sparc);
		public static readonly Platform Linux_x86 = new Platform(_Linux_x86);
		public static readonly Platform AIX_rs6000 = new Platform(_AIX_rs6000);
		public static readonly Platform HPUX_risc = new Platform(_HPUX_risc);
		public static readonly Platform PLATFORM_INDEPENDENT = new Platform(_PLATFORM_INDEPENDENT);
		
		internal Platform(int value_)
		{
			// Registers this instance under its value. A second construction with the same value
			// would replace the table entry.
			values_[value_] = this;
			this.value_ = value_;
		}
		
		public int value_Renamed()
		{
			return value_;
		}
		
		/// <summary>
		/// Plain array lookup: from_int(3) returns Linux_x86. A value below 0 or above 6 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static Platform from_int(int value_)
		{
			return values_[value_];
		}
	}
}
