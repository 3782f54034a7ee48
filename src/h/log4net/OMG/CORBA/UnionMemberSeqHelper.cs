/*
 * Marshals UnionMember arrays as the IDL UnionMemberSeq: write emits a ulong count and then each
 * element through UnionMemberHelper, and read reverses that one element at a time. insert and
 * extract move the array into and out of an Any through those same methods, and type caches an
 * alias TypeCode over an unbounded sequence of the element TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Helper class for UnionMember sequence.</summary>
    internal class UnionMemberSeqHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, UnionMember[] val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_190 = any.create_output_stream();
            write(_outprotocol_190, val);
            any.read_value(_outprotocol_190.create_input_stream(), type());
        }

        public static UnionMember[] extract(Any any) {
            UnionMember[] _result_191;

            // A TypeCode not equivalent to type() raises BAD_OPERATION instead of attempting a
            // read.
            if (any.type().equivalent(type())) {
                _result_191 = read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_191;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_192 = ORB.init();
                // The element TypeCode comes from UnionMemberHelper.type(), so building this one
                // also builds that one.
                typeCode_ = _orb_192.create_alias_tc(BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberSeqHelper.id(), "UnionMemberSeq", _orb_192.create_sequence_tc(0, BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberHelper.type()));
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/UnionMemberSeq:1.0";
        }

        public static UnionMember[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            UnionMember[] _result_195;
            // For a count of 2, two entries are read in order into slots 0 and 1; a count of 0
            // returns an empty array without touching UnionMemberHelper.
            int _len_196 = in_Renamed.read_ulong();
            _result_195 = new UnionMember[_len_196];

            for (int _o_197 = 0; _o_197 < _len_196; ++_o_197) {
                _result_195[_o_197] = BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberHelper.read(in_Renamed);
            }

            return _result_195;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, UnionMember[] val) {
            // val must be non-null; each element is written by UnionMemberHelper, so per-element
            // rules come from there.
            int _bound_198 = val.Length;
            out_Renamed.write_ulong(_bound_198);

            for (int _i_199 = 0; _i_199 < _bound_198; ++_i_199) {
                BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberHelper.write(out_Renamed, val[_i_199]);
            }
        }
    }
}
