/*
 * Holds a ValueDef array and streams it through ValueDefSeqHelper: _read swaps in a newly read
 * array, _write emits the count and each reference, and _type returns the helper's cached sequence
 * alias TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Streamable type for the IDL sequence<ValueDef> </summary>
    internal class ValueDefSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null until set; _write needs a non-null array because the helper reads its Length.
        /// </summary>
        public ValueDef[] value_Renamed;

        public ValueDefSeqHolder() {
        }

        public ValueDefSeqHolder(ValueDef[] initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ValueDefSeqHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDefSeqHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return BusinessObjects.ThirdParty.OMG.CORBA.ValueDefSeqHelper.type();
        }
    }
}
