/*
 * Handles severity_TYPE, an IDL alias of severity. read and write delegate to severityHelper, so
 * the bytes on the wire match the plain enum; the alias only changes the TypeCode and repository
 * id used when the value is held in an Any.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class severity_TYPEHelper
	/// a data element helper
	/// </summary>

	internal class severity_TYPEHelper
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
			// The Any must carry a TypeCode equivalent to this alias, otherwise BAD_OPERATION is
			// raised.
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
				ORB orb = ORBHelper.init();
				// Wraps severityHelper's enum TypeCode, so building this alias also builds and
				// caches that one.
				_type = orb.create_alias_tc (id (), "severity_TYPE", severityHelper.type());
			}
			return _type;
		}

		public static string id()
		{
			return "IDL:OCA/OCAftp/severity_TYPE:1.0";
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity result;
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity _tmpResult;


			// Out-of-range codes fail inside severityHelper.read, exactly as they would there.
			_tmpResult = severityHelper.read (in_Renamed);
			result = _tmpResult;
			return result;
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity s)
		{

			severityHelper.write (out_Renamed, s);

		}

	}
}
