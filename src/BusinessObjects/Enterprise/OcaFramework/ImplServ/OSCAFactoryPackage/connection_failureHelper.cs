/*
 * Marshals connection_failure to and from CORBA streams and Any values. write puts the repository
 * id first, then errNum, severity and reason. read expects that same order, checks the id first
 * and fills a fresh exception. type() builds the exception TypeCode from the same three members
 * and caches it. insert and extract go through type() and through write and read.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage
{
    internal class connection_failureHelper
    {
        /// <summary>
        /// Built by type() on its first call and reused afterwards.
        /// </summary>
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, connection_failure val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream();
            write(_out, val);
            // Round-trips the value through a stream, so the Any ends up holding the encoded
            // exception tagged with this TypeCode.
            any.read_value(_out.create_input_stream(), type());
        }
        public static connection_failure extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            connection_failure result;
            // Only an Any whose TypeCode is equivalent to this exception's is decoded; anything
            // else gets BAD_OPERATION.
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
        /// <summary>
        /// Uses the ORB from ORBHelper.init only to get the wide-string primitive TypeCode and to
        /// create the exception TypeCode.
        /// </summary>
        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            if (typeCode_ == null)
            {
                BusinessObjects.ThirdParty.OMG.CORBA.ORB orb_ = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
                _members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members[0].name = "errNum";
                _members[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.type();
                _members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members[1].name = "severity";
                _members[1].type = BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper.type();
                _members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members[2].name = "reason";
                _members[2].type = orb_.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
                // The member order here must match the field order used by read and write.
                typeCode_ = orb_.create_exception_tc(connection_failureHelper.id(), "connection_failure", _members);
            }
            return typeCode_;
        }
        public static string id()
        {
            return "IDL:img.dalvetiasoftware.com/ImplServ/OSCAFactory/connection_failure:1.0";
        }
        public static connection_failure read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            // The stream must start with this exception's repository id; a different id raises
            // MARSHAL before any field is read.
            if (!(id().Equals(in_Renamed.read_string())))
            {
                throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
            }
            connection_failure result = new connection_failure();
            result.errNum = BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.read(in_Renamed);
            result.severity = BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper.read(in_Renamed);
            result.reason = in_Renamed.read_wstring();
            return result;
        }
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, connection_failure val)
        {
            // The fields follow the id in exactly the order that read consumes them.
            out_Renamed.write_string(id());
            BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.write(out_Renamed, val.errNum);
            BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper.write(out_Renamed, val.severity);
            out_Renamed.write_wstring(val.reason);
        }
    }
}
