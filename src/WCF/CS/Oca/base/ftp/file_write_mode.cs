/*
 * Models the IDL enum file_write_mode as a class with one shared instance per code: fwm_none 0,
 * fwm_create 1, fwm_append 2.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal class file_write_mode : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{

		private static file_write_mode[] values_ = new file_write_mode[3];

		private int value_;
		public const int _fwm_none = 0;

		public readonly static file_write_mode fwm_none;

		public const int _fwm_create = 1;

		public readonly static file_write_mode fwm_create;

		public const int _fwm_append = 2;

		public readonly static file_write_mode fwm_append;

		internal file_write_mode(int value_Renamed)
		{
			// Each instance stores itself at the index of its own code, which from_int reads back;
			// a code outside 0..2 throws IndexOutOfRangeException.
			values_[value_Renamed] = this;
			value_ = value_Renamed;
		}


		public int value_Renamed()
		{
			return value_;
		}

		public static file_write_mode from_int(int value_Renamed)
		{
			return values_[value_Renamed];
		}

		
		/// <summary>
		/// Field initializers run before this, so values_ already exists when the instances
		/// register themselves.
		/// </summary>
		static file_write_mode()
		{
			fwm_none = new file_write_mode(_fwm_none);
			fwm_create = new file_write_mode(_fwm_create);
			fwm_append = new file_write_mode(_fwm_append);
		}
	}
}
