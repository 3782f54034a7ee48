/*
 * Carries a user-exception reply of the file-writing interface: an error number, a severity and a
 * text reason. The helper's repository id is the base message, so the exception can be matched by
 * id.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterPackage
{
	
	//
	// Generated from OCAftp.idl
	//
	
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class fileseqwriter_abuse:BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public short errNum;
		public severity severity;
		public System.String reason;
		public fileseqwriter_abuse():base(fileseqwriter_abuseHelper.id())
		{
		}
		public fileseqwriter_abuse(short errNum, severity severity, System.String reason):base(fileseqwriter_abuseHelper.id())
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		}
		/// <summary>
		/// Two reason values arrive here. _reason only extends the base message, after the id and a
		/// space, while reason is stored in the field.
		/// </summary>
		public fileseqwriter_abuse(System.String _reason, short errNum, severity severity, System.String reason):base(fileseqwriter_abuseHelper.id() + " " + _reason)
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		}
	}
}
