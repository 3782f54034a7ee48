/*
 * Marshals a short array as the IDL UShortSeq, meaning a ulong count followed by the elements in
 * one bulk transfer. insert and extract wrap write and read for Any values, and type caches an
 * alias TypeCode over a sequence of ushort.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Helper class for unsigned short sequence.</summary>
    internal class UShortSeqHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, short[] val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_244 = any.create_output_stream();
            write(_outprotocol_244, val);
            any.read_value(_outprotocol_244.create_input_stream(), type());
        }

        public static short[] extract(Any any) {
            short[] _result_245;

            // A mismatched TypeCode raises BAD_OPERATION rather than reading the Any's contents.
            if (any.type().equivalent(type())) {
                _result_245 = read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_245;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_246 = ORB.init();
                // A bound of 0 declares the sequence unbounded, so arrays of any length fit this
                // TypeCode.
                typeCode_ = _orb_246.create_alias_tc(id(), "UShortSeq", _orb_246.create_sequence_tc(0, _orb_246.get_primitive_tc(TCKind.tk_ushort)));
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/UShortSeq:1.0";
        }

        public static short[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            short[] _result_249;
            // The count comes first. For a stream holding 3 and then 7, 8, 9, read allocates three
            // slots and fills them with one array read; a count of 0 gives an empty array.
            int _len_250 = in_Renamed.read_ulong();
            _result_249 = new short[_len_250];
            in_Renamed.read_ushort_array(_result_249, 0, _len_250);
            return _result_249;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, short[] val) {
            // val must not be null, since its Length is read here; an empty array writes only the
            // count 0.
            int _bound_251 = val.Length;
            out_Renamed.write_ulong(_bound_251);
            out_Renamed.write_ushort_array(val, 0, _bound_251);
        }
    }
}
