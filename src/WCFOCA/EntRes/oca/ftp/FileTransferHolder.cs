/*
 * Wraps a FileTransfer in a CORBA Streamable holder for out and inout use. _read fills the field
 * from FileTransferHelper.read, and _write passes the field to FileTransferHelper.write. _type
 * returns FileTransferHelper's type code. The helper owns the wire format, and the holder only
 * keeps the current value between calls.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class FileTransferHolder
	/// a data element streamable holder
	/// </summary>

	internal class FileTransferHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{

		public BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer value_Renamed;


		public FileTransferHolder()
		{
		}

		public FileTransferHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer __arg)
		{
			value_Renamed = __arg;
		}

		/// <summary>
		/// Discards any earlier value and keeps only the newly decoded one.
		/// </summary>
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferHelper.read (istream);
		}

		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferHelper.write (ostream,value_Renamed);
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferHelper.type ();
		}
	}
}
