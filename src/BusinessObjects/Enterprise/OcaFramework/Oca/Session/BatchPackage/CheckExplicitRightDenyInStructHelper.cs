/*
 * Converts CheckExplicitRightDenyInStruct values to and from CORBA streams and Any containers.
 * write puts RightID through RIGHTHelper and then ObjectID as a wide string, read takes them back
 * in the same order, and type() lists the members in that order too. insert and extract route
 * those calls through an Any, and extract first checks the Any's type against type(). The struct
 * type code is built once on first use and then shared from a static field.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyInStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyInStructHelper
    {
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type = null;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream();
            write(_out, val);
            // The Any reads back what write produced and pairs those bytes with this type code.
            any.read_value(_out.create_input_stream(), type());
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            // A mismatched Any raises BAD_OPERATION and nothing is decoded.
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
                // The ORB from ORBHelper.init supplies the primitive wide string type code and
                // builds the final struct type code.
                BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [2];
                _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[0].name = "RightID";
                // RightID takes its type code from RIGHTHelper, so its wire form follows that type
                // and not a plain integer.
                _members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.type();
                _members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
                _members0[1].name = "ObjectID";
                _members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
        _type = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStructHelper.id(), "CheckExplicitRightDenyInStruct", _members0);	}
            return _type;
        }

        public static string id()
        {
            return "IDL:OCA/OCAs/Batch/CheckExplicitRightDenyInStruct:1.0";
        }

        public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in)
        {
            CheckExplicitRightDenyInStruct result = new CheckExplicitRightDenyInStruct();
            result.RightID = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.read(_in);
            // Read after RightID because write emits the fields in that order.
            result.ObjectID = _in.read_wstring();
            return result;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct val)
        {
            BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.write(_out, val.RightID);
            _out.write_wstring(val.ObjectID);
        }
    }
}
