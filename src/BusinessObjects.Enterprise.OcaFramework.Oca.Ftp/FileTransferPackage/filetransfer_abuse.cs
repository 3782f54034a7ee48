/*
 * Carries a user-exception reply of the FileTransfer interface: an error number, a severity and a
 * text reason. The helper's repository id is the base message, so the exception can be matched by
 * id.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage
{
	
	//
	// Generated from OCAftp.idl
	//
	
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class filetransfer_abuse:BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public short errNum;
		public severity severity;
		public System.String reason;
		public filetransfer_abuse():base(filetransfer_abuseHelper.id())
		{
		}
		public filetransfer_abuse(short errNum, severity severity, System.String reason):base(filetransfer_abuseHelper.id())
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		}
		/// <summary>
		/// Two reason values arrive here. _reason only extends the base message, after the id and a
		/// space, while reason is the field that filetransfer_abuseHelper marshals.
		/// </summary>
		public filetransfer_abuse(System.String _reason, short errNum, severity severity, System.String reason):base(filetransfer_abuseHelper.id() + " " + _reason)
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		}
	}
}
