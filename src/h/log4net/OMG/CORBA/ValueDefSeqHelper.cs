/*
 * Marshals arrays of ValueDef references as the IDL ValueDefSeq: a ulong count, then each
 * reference through ValueDefHelper. insert and extract carry the array into and out of an Any
 * through write and read, and type caches an alias TypeCode over an unbounded sequence of
 * ValueDef.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Helper class for ValueDef sequence.</summary>
    internal class ValueDefSeqHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, ValueDef[] val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_297 = any.create_output_stream();
            write(_outprotocol_297, val);
            any.read_value(_outprotocol_297.create_input_stream(), type());
        }

        public static ValueDef[] extract(Any any) {
            ValueDef[] _result_298;

            // BAD_OPERATION is raised when the Any holds a different type, so no partial read
            // takes place.
            if (any.type().equivalent(type())) {
                _result_298 = read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_298;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_299 = ORB.init();
                // Depends on ValueDefHelper.type(), so the element TypeCode is built first.
                typeCode_ = _orb_299.create_alias_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueDefSeqHelper.id(), "ValueDefSeq", _orb_299.create_sequence_tc(0, BusinessObjects.ThirdParty.OMG.CORBA.ValueDefHelper.type()));
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueDefSeq:1.0";
        }

        public static ValueDef[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            ValueDef[] _result_302;
            // For a count of 3, three references are read in order; each element may be null, the
            // stored object, or a _ValueDefStub, as ValueDefHelper.read decides.
            int _len_303 = in_Renamed.read_ulong();
            _result_302 = new ValueDef[_len_303];

            for (int _o_304 = 0; _o_304 < _len_303; ++_o_304) {
                _result_302[_o_304] = BusinessObjects.ThirdParty.OMG.CORBA.ValueDefHelper.read(in_Renamed);
            }

            return _result_302;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ValueDef[] val) {
            // val must be non-null because its Length is read; null elements are passed to
            // ValueDefHelper.write as they are.
            int _bound_305 = val.Length;
            out_Renamed.write_ulong(_bound_305);

            for (int _i_306 = 0; _i_306 < _bound_305; ++_i_306) {
                BusinessObjects.ThirdParty.OMG.CORBA.ValueDefHelper.write(out_Renamed, val[_i_306]);
            }
        }
    }
}
