/*
 * Marshals the severity enum as a CORBA ulong carrying the level's integer code, with read mapping
 * the code back to the shared instance via from_int. insert and extract pass the value through an
 * Any tagged with the enum TypeCode, which is built once and cached.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class severityHelper
	/// a data element helper
	/// </summary>

	internal class severityHelper
	{

		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type;

		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity s)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream ();
			write (_out, s);
			any.read_value (_out.create_input_stream (), type ());
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity result;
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

				// Names go in code order, sev_none 0 through sev_fatal 4, because the enum
				// TypeCode numbers members by position; reordering would make the names disagree
				// with the codes on the wire.
				String[] _members = new String[5];

				_members[0] = "sev_none";

				_members[1] = "sev_info";

				_members[2] = "sev_warning";

				_members[3] = "sev_error";

				_members[4] = "sev_fatal";

				_type = orb.create_enum_tc (id (), "severity", _members);
			}
			return _type;
		}

		public static string id()
		{
			return "IDL:OCA/OCAftp/severity:1.0";
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A received code of 5 or more has no slot in severity's five-entry table, so from_int
			// throws IndexOutOfRangeException.
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity.from_int (in_Renamed.read_ulong ());
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity s)
		{

			out_Renamed.write_ulong (s.value_Renamed ());
		}

	}
}
