/*
 * Wraps one fileseqwriter_abuse in a Streamable so it can be passed as an out or inout value.
 * _read replaces value_Renamed with whatever the helper decodes, _write hands the current value to
 * the helper, and _type reports the helper's TypeCode.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterPackage
{
	
	//
	// Generated from OCAftp.idl
	//
	
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class fileseqwriter_abuseHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        public fileseqwriter_abuse value_Renamed;

        public fileseqwriter_abuseHolder()
		{
		}
		public fileseqwriter_abuseHolder(fileseqwriter_abuse initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = fileseqwriter_abuseHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			fileseqwriter_abuseHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return fileseqwriter_abuseHelper.type();
		}
	}
}
