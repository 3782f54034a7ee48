/*
 * Represents the IDL severity enum as a class with one shared instance per level, sev_none 0
 * through sev_fatal 4.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal class severity : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{

		/// <summary>
		/// Must stay declared above the instances: static initializers run in text order and each
		/// constructor stores into this array, which would still be null if it were declared below
		/// them.
		/// </summary>
		private static severity[] values_ = new severity[5];

		private int value_;
		public const int _sev_none = 0;

		public readonly static severity sev_none = new severity(_sev_none);

		public const int _sev_info = 1;

		public readonly static severity sev_info = new severity(_sev_info);

		public const int _sev_warning = 2;

		public readonly static severity sev_warning = new severity(_sev_warning);

		public const int _sev_error = 3;

		public readonly static severity sev_error = new severity(_sev_error);

		public const int _sev_fatal = 4;

		public readonly static severity sev_fatal = new severity(_sev_fatal);

		internal severity(int value_Renamed)
		{
			values_[value_Renamed] = this;
			value_ = value_Renamed;
		}


		public int value_Renamed()
		{
			return value_;
		}

		public static severity from_int(int value_Renamed)
		{
			// Codes outside 0..4 throw IndexOutOfRangeException.
			return values_[value_Renamed];
		}
	}
}
