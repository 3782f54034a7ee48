/*
 * Holds one ValueDef reference and streams it through ValueDefHelper, so the stored value after
 * _read may be the decoded object, a stub, or null; _type returns the helper's interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>The ValueDef interface extends IDLType to define a value type.</summary>
    internal class ValueDefHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default, the same value a null reference on the stream produces.
        /// </summary>
        public ValueDef value_Renamed = default(ValueDef);

        public ValueDefHolder() {
        }

        public ValueDefHolder(ValueDef initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = ValueDefHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDefHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return ValueDefHelper.type();
        }
    }
}
