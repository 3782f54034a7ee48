/*
 * Converts the UNKNOWN exception to and from streams and Any values. write emits the repository id
 * string, then minor, then the completion status as an integer, and read expects that same order
 * and checks the id first. insert and extract route through write and read, and type builds the
 * exception TypeCode once and keeps it.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A helper class for the UNKNOWN exception</summary>
    internal class UNKNOWNHelper {
        /// <summary>
        /// Null until the first type() call builds it; every later call returns the same instance.
        /// </summary>
        private static TypeCode typeCode_;

        public static void insert(Any any, UNKNOWN val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_218 = any.create_output_stream();
            write(_outprotocol_218, val);
            // The value is written to a scratch stream and read back into the Any, so the Any
            // stores it under this helper's TypeCode.
            any.read_value(_outprotocol_218.create_input_stream(), type());
        }

        public static UNKNOWN extract(Any any) {
            UNKNOWN _result_219;

            // Only an Any whose TypeCode is equivalent to type() is decoded; any other raises
            // BAD_OPERATION before anything is read.
            if (any.type().equivalent(type())) {
                _result_219 = read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_219;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_220 = ORB.init();
                // The member order, minor then completed, matches the order write emits and read
                // consumes.
                typeCode_ = _orb_220.create_exception_tc(BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWNHelper.id(), "UNKNOWN", new StructMember[] {new StructMember("minor", _orb_220.get_primitive_tc(TCKind.tk_ulong), null), new StructMember("completed", BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatusHelper.type(), null)});
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/UNKNOWN:1.0";
        }

        public static UNKNOWN read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            // The leading string must equal id() exactly; any other string raises MARSHAL before
            // the two status fields are read.
            if (!(id()).Equals(in_Renamed.read_string())) {
                throw new MARSHAL();
            } else {
                UNKNOWN _result_223 = new UNKNOWN();
                _result_223.minor = in_Renamed.read_ulong();
                _result_223.completed = BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus.from_int(in_Renamed.read_ulong());
                return _result_223;
            }
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, UNKNOWN val) {
            out_Renamed.write_string(id());
            out_Renamed.write_ulong(val.minor);
            out_Renamed.write_ulong(val.completed.value_Renamed());
        }
    }
}
