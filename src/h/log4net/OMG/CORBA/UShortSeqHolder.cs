/*
 * Holds one short array and streams it through UShortSeqHelper, so _read replaces the array with a
 * newly allocated one and _write emits its length and elements; _type returns the helper's alias
 * TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Streamable type for the IDL sequence<unsigned short> </summary>
    internal class UShortSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null until set; _write with null fails in UShortSeqHelper.write when it reads Length.
        /// </summary>
        public short[] value_Renamed;

        public UShortSeqHolder() {
        }

        public UShortSeqHolder(short[] initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.UShortSeqHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.UShortSeqHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return BusinessObjects.ThirdParty.OMG.CORBA.UShortSeqHelper.type();
        }
    }
}
