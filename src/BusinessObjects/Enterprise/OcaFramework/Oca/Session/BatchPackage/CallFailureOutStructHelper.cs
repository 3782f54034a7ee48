/*
 * Converts CallFailureOutStruct values to and from CORBA streams and Any containers, and describes
 * their layout as a type code. write and read move the three fields in a fixed order, CallType,
 * Index, Reason, which matches the member order that type() declares. insert and extract wrap
 * those two methods around an Any, and type() supplies the tag an Any is checked against. The type
 * code is built once on first use and kept in a static field shared by all callers.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CallFailureOutStruct"
    /// </summary>

    internal class CallFailureOutStructHelper
    {
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type = null;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct val)
        {
            // Encodes the value into a stream owned by the Any, then has the Any read it back
            // tagged with this struct's type code, so the Any ends up holding both.
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream();
            write(_out, val);
            any.read_value(_out.create_input_stream(), type());
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            // Refuses an Any that carries any other type by throwing BAD_OPERATION before any
            // bytes are read.
            if (!any.type().equivalent(type()))
            {
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
            }
            return read(any.create_input_stream());
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            if (_type == null)
            {
                BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [3];
                _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[0].name = "CallType";
                _members0[0].type = BatchInTagHelper.type();
                _members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[1].name = "Index";
                _members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
                _members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[2].name = "Reason";
                _members0[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
        // The repository id from id() and the member list together identify this struct; the
        // member order here has to stay in step with read and write.
        _type = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStructHelper.id(), "CallFailureOutStruct", _members0);	}
            return _type;
        }

        public static string id()
        {
            return "IDL:OCA/OCAs/Batch/CallFailureOutStruct:1.0";
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in)
        {
            CallFailureOutStruct result = new CallFailureOutStruct();
            // The stream carries no field names, so this order must match write exactly or values
            // land in the wrong fields.
            result.CallType = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.read(_in);
            result.Index = _in.read_ulong();
            result.Reason = _in.read_ulong();
            return result;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct val)
        {
            BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.write(_out, val.CallType);
            _out.write_ulong(val.Index);
            _out.write_ulong(val.Reason);
        }
    }
}
