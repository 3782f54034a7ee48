/*
 * Wraps a FileSeqReader in a CORBA Streamable holder, the pattern used to carry out and inout
 * values. _read replaces the held value with one decoded by FileSeqReaderHelper, and _write
 * encodes it with the same helper. _type returns that helper's type code, so the holder does no
 * marshalling of its own.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class FileSeqReaderHolder
	/// a data element streamable holder
	/// </summary>

	internal class FileSeqReaderHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{

		/// <summary>
		/// Stays at its default until the argument constructor or _read sets it.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqReader value_Renamed;


		public FileSeqReaderHolder()
		{
		}

		public FileSeqReaderHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqReader __arg)
		{
			value_Renamed = __arg;
		}

		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqReaderHelper.read (istream);
		}

		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqReaderHelper.write (ostream,value_Renamed);
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqReaderHelper.type ();
		}
	}
}
