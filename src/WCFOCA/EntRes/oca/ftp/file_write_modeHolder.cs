/*
 * Wraps a file_write_mode value in a CORBA Streamable holder so it can be passed as an out or
 * inout value. _read takes the value decoded by file_write_modeHelper, and _write encodes the held
 * value with that helper. _type reports the helper's type code. The holder adds no checks of its
 * own.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class file_write_modeHolder
	/// a data element streamable holder
	/// </summary>

	internal class file_write_modeHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{

		/// <summary>
		/// Starts at its default unless the argument constructor supplies a value. Any later _read
		/// replaces it.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode value_Renamed;

		
		public file_write_modeHolder()
		{
		}

		public file_write_modeHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_mode __arg)
		{
			value_Renamed = __arg;
		}

		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_modeHelper.read (istream);
		}

		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_modeHelper.write (ostream,value_Renamed);
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.file_write_modeHelper.type ();
		}
	}
}
