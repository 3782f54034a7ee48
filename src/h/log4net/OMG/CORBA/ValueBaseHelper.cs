/*
 * Moves arbitrary value-type objects through Any values and CORBA_2_3 streams under the ValueBase
 * repository id. Unlike the other helpers here, insert and extract call the Any's own value
 * methods instead of a scratch stream, and extract makes no TypeCode check.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A helper class for the CORBA DII value type</summary>
    internal abstract class ValueBaseHelper {
        private static TypeCode typeCode_;

        public static void insert(Any a, object v) {
            a.insert_Value(v, type());
        }

        public static object extract(Any a) {
            return a.extract_Value();
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_261 = ORB.init();
                // The value TypeCode has no base type and an empty member list.
                typeCode_ = _orb_261.create_value_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id(), "ValueBase", 2, null, new ValueMember[] {});
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueBase:1.0";
        }

        public static object read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            // The stream must be a CORBA_2_3 InputStream; any other kind fails this cast with
            // InvalidCastException.
            BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream sin = (BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream)in_Renamed;
            return sin.read_value(BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id());
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, object value_Renamed) {
            // Likewise the output stream must be a CORBA_2_3 OutputStream, or this cast throws
            // before anything is written.
            BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream os = (BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream)out_Renamed;
            os.write_value(value_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id());
        }
    }
}
