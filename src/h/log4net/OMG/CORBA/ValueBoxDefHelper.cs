/*
 * Converts ValueBoxDef object references to and from streams and Any values. write sends the
 * reference with write_Object; read takes one back and, when it is not already a ValueBoxDef,
 * wraps its delegate in a _ValueBoxDefStub. narrow does the same for a reference the caller
 * already holds, but first asks the object whether it supports this repository id. type caches an
 * interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>The ValueBoxDef interface extends IDLType to define a boxed value type.</summary>
    internal class ValueBoxDefHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_280 = any.create_output_stream();
            write(_outprotocol_280, val);
            any.read_value(_outprotocol_280.create_input_stream(), type());
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef extract(Any any) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef _result_281;

            if (any.type().equivalent(type())) {
                // Goes through read, so an Any holding a plain object reference comes back as a
                // stub.
                _result_281 = ValueBoxDefHelper.read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_281;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_282 = ORB.init();
                // An interface TypeCode carries only the repository id and the name, with no
                // members.
                typeCode_ = _orb_282.create_interface_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDefHelper.id(), "ValueBoxDef");
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueBoxDef:1.0";
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();

            // A null reference on the stream maps to null rather than to a stub.
            if (obj == null) {
                return null;
            } else {
                // A reference that already implements ValueBoxDef is returned as is, with no
                // wrapping.
                if (obj is BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef)obj;
                } else {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl this_object;
                    // A reference that is neither a ValueBoxDef nor an ObjectImpl fails this cast
                    // with InvalidCastException.
                    this_object = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;
                    _ValueBoxDefStub stub = new _ValueBoxDefStub();
                    // The stub reuses the received object's delegate, so calls on the stub go
                    // through that same delegate. Unlike narrow, read makes no _is_a check.
                    stub._set_delegate(this_object._get_delegate());
                    return stub;
                }
            }
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef val) {
            out_Renamed.write_Object(val);
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val) {
            if (val != null) {
                if (val is BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef) {
                    return (BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef)val;
                } else if (val._is_a(id())) {
                    _ValueBoxDefStub stub = new _ValueBoxDefStub();
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl ob = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
                    stub._set_delegate(ob._get_delegate());
                    return stub;
                } else {
                    throw new BAD_PARAM();
                }
            } else {
                // A null argument is passed through as null rather than rejected.
                return null;
            }
        }
    }
}
