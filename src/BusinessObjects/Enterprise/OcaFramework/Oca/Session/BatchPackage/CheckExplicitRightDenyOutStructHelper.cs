/*
 * Converts CheckExplicitRightDenyOutStruct values to and from CORBA streams and Any containers.
 * The struct has one boolean member, so write and read each move a single boolean, and type()
 * describes it as a one-member struct under the repository id from id(). insert and extract sit on
 * top of write and read, and extract checks the Any's type against type() first. The type code is
 * built on the first type() call and kept in a static field.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyOutStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyOutStructHelper
    {
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type = null;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream();
            write(_out, val);
            // Reading back from the stream just written stores the value in the Any along with
            // this struct's type code.
            any.read_value(_out.create_input_stream(), type());
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            // Tests equivalence, not identity, and throws BAD_OPERATION before reading when it
            // fails.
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
                // One slot, because the struct has only the Denied member.
                BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [1];
                _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[0].name = "Denied";
                _members0[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
        _type = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStructHelper.id(), "CheckExplicitRightDenyOutStruct", _members0);	}
            return _type;
        }

        public static string id()
        {
            return "IDL:OCA/OCAs/Batch/CheckExplicitRightDenyOutStruct:1.0";
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in)
        {
            CheckExplicitRightDenyOutStruct result = new CheckExplicitRightDenyOutStruct();
            // Each call produces a new instance; the type code is the only shared state.
            result.Denied = _in.read_boolean();
            return result;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct val)
        {
            _out.write_boolean(val.Denied);
        }
    }
}
