/*
 * Holds one UNKNOWN value and streams it through UNKNOWNHelper: _read replaces the field with a
 * freshly decoded exception, _write encodes the field, and _type returns the helper's cached
 * exception TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A filling for the IDL exception type UNKNOWN. </summary>
    internal class UNKNOWNHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default; it must be set before _write, because UNKNOWNHelper.write reads its
        /// minor and completed fields.
        /// </summary>
        public UNKNOWN value_Renamed = default(UNKNOWN);

        public UNKNOWNHolder() {
        }

        public UNKNOWNHolder(UNKNOWN initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWNHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWNHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWNHelper.type();
        }
    }
}
