/*
 * Converts GrantRightDWordInStruct values to and from CORBA streams and Any containers. The wire
 * layout is RightID via RIGHTHelper, then GroupID, ObjectID and ObjectType as wide strings, then
 * RightValue as an unsigned long; write, read and the member list in type() all follow it. insert
 * and extract connect those methods to an Any, and extract refuses an Any of another type. The
 * type code is built lazily on the first type() call and cached in a static field.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightDWordInStruct"
    /// </summary>

    internal class GrantRightDWordInStructHelper
    {
        /// <summary>
        /// Null until type() first runs; after that, every call returns this same object.
        /// </summary>
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type = null;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream();
            write(_out,val);
            // Reading the fresh bytes back sets the Any's value and its type code in one step.
            any.read_value(_out.create_input_stream(), type());
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            // Checks the Any's type against this struct's before decoding and throws BAD_OPERATION
            // on a mismatch.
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
                // The ORB gives the primitive type codes and builds the struct code from them.
                BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                // One member per field; the count and order here must match read and write.
                BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [5];
                _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[0].name = "RightID";
                _members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.type();
                _members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[1].name = "GroupID";
                _members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
                _members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[2].name = "ObjectID";
                _members0[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
                _members0[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[3].name = "ObjectType";
                _members0[3].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
                _members0[4] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[4].name = "RightValue";
                // Declares RightValue as unsigned long to match write_ulong and read_ulong below.
                _members0[4].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
        _type = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStructHelper.id(), "GrantRightDWordInStruct", _members0);	}
            return _type;
        }

        public static string id()
        {
            return "IDL:OCA/OCAs/Batch/GrantRightDWordInStruct:1.0";
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in)
        {
            BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct result = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct();
            result.RightID = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.read(_in);
            result.GroupID = _in.read_wstring();
            result.ObjectID = _in.read_wstring();
            result.ObjectType = _in.read_wstring();
            // RightValue is the last field read, mirroring its place at the end of write.
            result.RightValue = _in.read_ulong();
            return result;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct val)
        {
            // Order matters: the receiver decodes by position with no field names, so inserting or
            // reordering a field changes how every later field is read.
            BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.write(_out, val.RightID);
            _out.write_wstring(val.GroupID);
            _out.write_wstring(val.ObjectID);
            _out.write_wstring(val.ObjectType);
            _out.write_ulong(val.RightValue);
        }
    }
}
