/*
 * Holds one value-type object and streams it through ValueBaseHelper, so its streams must be the
 * CORBA_2_3 kinds that helper casts to. Its members are virtual, so a subclass can change how the
 * value is read, written or typed.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A Holder for value type ValueBase</summary>
    internal class ValueBaseHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Typed as object, so any value the stream yields can be stored.
        /// </summary>
        public object value_Renamed;

        public ValueBaseHolder() {
        }

        public ValueBaseHolder(object initial) {
            value_Renamed = initial;
        }

        public virtual void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.read(in_Renamed);
        }

        public virtual void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.write(out_Renamed, value_Renamed);
        }

        public virtual TypeCode _type() {
            return BusinessObjects.ThirdParty.OMG.CORBA.ValueBaseHelper.type();
        }
    }
}
