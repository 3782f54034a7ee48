/*
 * Marshals the file_write_mode enum as a CORBA ulong holding the value's integer code; read maps
 * the code back to the shared instance with from_int. insert and extract move the value through an
 * Any tagged with the enum TypeCode, built once with its member names and cached.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class file_write_modeHelper
	/// a data element helper
	/// </summary>

	internal class file_write_modeHelper
	{

		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type;

		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode s)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream ();
			write (_out, s);
			any.read_value (_out.create_input_stream (), type ());
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode result;
			if (any.type ().equivalent (type ()))
			{

				result = read (any.create_input_stream ());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (_type == null)
			{
				ORB orb = ORBHelper.init ();

				// Names are listed by position and must match the codes in file_write_mode
				// (fwm_none 0, fwm_create 1, fwm_append 2), since the enum TypeCode numbers its
				// members in this order.
				String[] _members = new String[3];

				_members[0] = "fwm_none";

				_members[1] = "fwm_create";

				_members[2] = "fwm_append";

				_type = orb.create_enum_tc (id (), "file_write_mode", _members);
			}
			return _type;
		}

		public static string id()
		{
			return "IDL:OCA/OCAftp/file_write_mode:1.0";
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A code outside 0..2 has no entry in file_write_mode's table, so from_int throws
			// IndexOutOfRangeException; a ulong of 3, for example, fails here.
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode.from_int (in_Renamed.read_ulong ());
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode s)
		{

			out_Renamed.write_ulong (s.value_Renamed ());
		}

	}
}
