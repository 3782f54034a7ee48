/*
 * Converts ValueDef object references to and from streams and Any values. write sends the
 * reference as an object; read takes one back and, if it does not already implement ValueDef,
 * wraps its delegate in a new _ValueDefStub. narrow converts a reference already in hand, but
 * checks _is_a against this repository id before wrapping. type caches an interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>The ValueDef interface extends IDLType to define a value type.</summary>
    internal class ValueDefHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, BusinessObjects.ThirdParty.OMG.CORBA.ValueDef val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_286 = any.create_output_stream();
            write(_outprotocol_286, val);
            any.read_value(_outprotocol_286.create_input_stream(), type());
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueDef extract(Any any) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDef _result_287;

            // An Any of another type raises BAD_OPERATION; a matching one is decoded through read,
            // so it may come back as a stub.
            if (any.type().equivalent(type())) {
                _result_287 = ValueDefHelper.read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_287;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_288 = ORB.init();
                // Only the repository id and the name go into this TypeCode.
                typeCode_ = _orb_288.create_interface_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueDefHelper.id(), "ValueDef");
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueDef:1.0";
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueDef read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();

            // Null on the stream gives null, not an empty stub.
            if (obj == null) {
                return null;
            } else {
                if (obj is BusinessObjects.ThirdParty.OMG.CORBA.ValueDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueDef)obj;
                } else {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl this_object;
                    // Only an ObjectImpl can be wrapped; any other non-ValueDef reference throws
                    // InvalidCastException here.
                    this_object = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;
                    _ValueDefStub stub = new _ValueDefStub();
                    // The new stub takes over the received object's delegate. read does not ask
                    // _is_a first, so a reference of another interface is still wrapped.
                    stub._set_delegate(this_object._get_delegate());
                    return stub;
                }
            }
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueDef val) {
            out_Renamed.write_Object(val);
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueDef narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val) {
            if (val != null) {
                if (val is BusinessObjects.ThirdParty.OMG.CORBA.ValueDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueDef)val;
                } else if (val._is_a(id())) {
                    _ValueDefStub stub = new _ValueDefStub();
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl ob = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
                    stub._set_delegate(ob._get_delegate());
                    return stub;
                } else {
                    throw new BAD_PARAM();
                }
            } else {
                // A null argument is returned as null.
                return null;
            }
        }
    }
}
