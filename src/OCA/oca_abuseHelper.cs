/*
 * Marshals the oca_abuse exception and wraps it in CORBA Any values. The exception TypeCode,
 * cached after first use, lists four members in the same order that read and write process them:
 * errCode, messages, details and supplErrInfo. write begins with the repository id string, and
 * read checks that string before decoding any field.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	public class  oca_abuseHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, oca_abuse val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static oca_abuse extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			oca_abuse result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
            BusinessObjects.ThirdParty.OMG.CORBA.ORB init = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[4];
				BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _tcOf_members0 = null;
				// The first two members take their TypeCodes from err_numHelper and
				// MessageSeqHelper; the last two use the primitive wstring and any kinds.
				_tcOf_members0 = err_numHelper.type();
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("errCode", _tcOf_members0, null);
				_tcOf_members0 = MessageSeqHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("messages", _tcOf_members0, null);
				_tcOf_members0 = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("details", _tcOf_members0, null);
				_tcOf_members0 = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_any);
				_members0[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember("supplErrInfo", _tcOf_members0, null);
				typeCode_ = init.create_exception_tc(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id(), "oca_abuse", _members0);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/oca_abuse:3.2";
		}
		
		public static oca_abuse read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			oca_abuse value_Renamed = new oca_abuse();
			string _id = istream.read_string();
			// A stream whose leading id differs from id() is rejected with MARSHAL before any
			// field is read, so no partly filled exception is returned.
			if (!id().Equals(_id))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			value_Renamed.errCode = err_numHelper.read(istream);
			value_Renamed.messages = BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.read(istream);
			// details travels as a wide string, while the leading id is a narrow string.
			value_Renamed.details = istream.read_wstring();
			value_Renamed.supplErrInfo = istream.read_any();
			return value_Renamed;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, oca_abuse val)
		{
			// The field order here must match both read and the TypeCode members; changing one
			// without the others breaks decoding.
			ostream.write_string(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id());
			err_numHelper.write(ostream, val.errCode);
			BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.write(ostream, val.messages);
			ostream.write_wstring(val.details);
			ostream.write_any(val.supplErrInfo);
		}
	}
}
