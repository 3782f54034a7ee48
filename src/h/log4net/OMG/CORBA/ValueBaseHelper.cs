namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A helper class for the CORBA DII value type</summary>
    internal abstract class ValueBaseHelper {
        private static TypeCode typeCode_;

        public static void insert(Any a, object v) {
            a.insert_Value(v, type());
        }

        public static object extract(Any a) {
            object b = a.extract_Value();
            return b;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_261 = ORB.init();
                typeCode_ = _orb_261.create_value_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id(), "ValueBase", 2, null, new ValueMember[] {});
            }

            TypeCode _result_typecode_262 = typeCode_;
            return _result_typecode_262;
        }

        public static string id() {
            string _result_263 = "IDL:omg.org/CORBA/ValueBase:1.0";
            return _result_263;
        }

        public static object read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream sin = (BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream)in_Renamed;
            object _result_264 = sin.read_value(BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id());
            return _result_264;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, object value_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream os = (BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream)out_Renamed;
            os.write_value(value_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.id());
        }
    }
}
