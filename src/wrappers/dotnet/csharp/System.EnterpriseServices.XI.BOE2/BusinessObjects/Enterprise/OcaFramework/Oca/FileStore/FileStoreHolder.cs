/*
 * Wraps one FileStore reference as a CORBA Streamable: _read replaces the held value with what
 * FileStoreHelper decodes from the stream, _write encodes the current value, and _type reports the
 * helper's TypeCode.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of interface "FileStore:3.0"
	/// </summary>
	internal class FileStoreHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public FileStore value_Renamed;
		public FileStoreHolder()
		{
		}
		public FileStoreHolder(FileStore initial)
		{
			value_Renamed = initial;
		}
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites any earlier value, including one given to the constructor.
			value_Renamed = FileStoreHelper.read(in_Renamed);
		}
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			FileStoreHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return FileStoreHelper.type();
		}
	}
}
