/*
 * Wraps one filetransfer_abuse in a Streamable so it can be passed as an out or inout value. _read
 * and _write delegate to filetransfer_abuseHelper, so the wire layout is the id followed by
 * errNum, severity and reason.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage
{
	
	//
	// Generated from OCAftp.idl
	//
	
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class filetransfer_abuseHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        public filetransfer_abuse value_Renamed;

        public filetransfer_abuseHolder()
		{
		}
		public filetransfer_abuseHolder(filetransfer_abuse initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = filetransfer_abuseHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			filetransfer_abuseHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return filetransfer_abuseHelper.type();
		}
	}
}
