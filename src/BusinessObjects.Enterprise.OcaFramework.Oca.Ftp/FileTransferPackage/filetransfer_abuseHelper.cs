/*
 * Converts filetransfer_abuse exceptions to and from CORBA streams and Any values. write puts the
 * repository id first and then errNum, severity and reason. read checks that id before decoding
 * the same three fields in the same order, so the two methods must change together. insert and
 * extract go through read, write and the TypeCode that type() builds once and then caches.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage
{
	
	//
	// Generated from OCAftp.idl
	//
	
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class filetransfer_abuseHelper
	{
		/// <summary>
		/// Stays null until the first type() call; every later call reuses the same TypeCode.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_ = null;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The value makes a round trip: it is written to a scratch stream, and the Any reads
			// it back tagged with this exception's TypeCode.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any holding a type that is not equivalent raises BAD_OPERATION instead of being
			// decoded.
			return (any.type().equivalent(type()) == true) ? read(any.create_input_stream()) : throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// Member order and types mirror read and write: errNum through err_numHelper,
				// severity through severity_TYPEHelper, and reason as a wide string.
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "errNum";
				_members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "severity";
				_members0[1].type = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity_TYPEHelper.type();
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[2].name = "reason";
				_members0[2].type = orb.get_primitive_tc(TCKind.tk_wstring);
				typeCode_ = orb.create_exception_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuseHelper.id(), "filetransfer_abuse", _members0);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAftp/FileTransfer/filetransfer_abuse:1.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse read(InputStream in_Renamed)
		{
			// A stream whose leading string is not this id raises MARSHAL before any field is
			// read.
			if (!id().Equals(in_Renamed.read_string()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse result = new BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse();
			result.errNum = BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.read(in_Renamed);
			result.severity = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity_TYPEHelper.read(in_Renamed);
			result.reason = in_Renamed.read_wstring();
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransferPackage.filetransfer_abuse val)
		{
			out_Renamed.write_string(id());
			// A null val fails here when val.errNum is read.
			BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.write(out_Renamed, val.errNum);
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity_TYPEHelper.write(out_Renamed, val.severity);
			// reason is sent as a wide string, which matches tk_wstring in type().
			out_Renamed.write_wstring(val.reason);
		}
		public filetransfer_abuseHelper()
		{
		}
	}
}
