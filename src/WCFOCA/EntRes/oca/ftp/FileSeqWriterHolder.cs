/*
 * Wraps a FileSeqWriter in a CORBA Streamable holder so it can travel as an out or inout value.
 * _read stores what FileSeqWriterHelper decodes, and _write hands the held value to that helper.
 * _type returns the helper's type code. The helper does all the encoding, and the single field is
 * the holder's only state.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class FileSeqWriterHolder
	/// a data element streamable holder
	/// </summary>

	internal class FileSeqWriterHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{

		/// <summary>
		/// Left at its default by the parameterless constructor. _write sends whatever is held at
		/// that moment.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriter value_Renamed;


		public FileSeqWriterHolder()
		{
		}

		public FileSeqWriterHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriter __arg)
		{
			value_Renamed = __arg;
		}

		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterHelper.read (istream);
		}

		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterHelper.write (ostream,value_Renamed);
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterHelper.type ();
		}
	}
}
