/*
 * Converts ValueMemberDef object references to and from streams and Any values. write sends the
 * reference unchanged; read takes one back and, when it is not already a ValueMemberDef, wraps its
 * delegate in a _ValueMemberDefStub. narrow converts a reference already held, asking _is_a for
 * this repository id before wrapping. type caches an interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    internal class ValueMemberDefHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_5 = any.create_output_stream();
            write(_outprotocol_5, val);
            any.read_value(_outprotocol_5.create_input_stream(), type());
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef extract(Any any) {
            ValueMemberDef _result_6;

            if (any.type().equivalent(type())) {
                // Decoded through read, so the result may be a stub; an Any of another type raises
                // BAD_OPERATION instead.
                _result_6 = ValueMemberDefHelper.read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_6;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_7 = ORB.init();
                // The interface TypeCode holds just the repository id and the name.
                typeCode_ = _orb_7.create_interface_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDefHelper.id(), "ValueMemberDef");
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueMemberDef:1.0";
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();

            // A null reference yields null.
            if (obj == null) {
                return null;
            } else {
                if (obj is BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef)obj;
                } else {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl this_object;
                    // A reference that is neither a ValueMemberDef nor an ObjectImpl throws
                    // InvalidCastException at this cast.
                    this_object = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;
                    _ValueMemberDefStub stub = new _ValueMemberDefStub();
                    // The stub shares the received object's delegate. No _is_a check is made on
                    // this path, unlike in narrow.
                    stub._set_delegate(this_object._get_delegate());
                    return stub;
                }
            }
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef val) {
            out_Renamed.write_Object(val);
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val) {
            if (val != null) {
                if (val is BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef)val;
                } else if (val._is_a(id())) {
                    _ValueMemberDefStub stub = new _ValueMemberDefStub();
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl ob = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
                    stub._set_delegate(ob._get_delegate());
                    return stub;
                } else {
                    throw new BAD_PARAM();
                }
            } else {
                // Null input gives null output.
                return null;
            }
        }
    }
}
