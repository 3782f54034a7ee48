/*
 * Holds a ValueBoxDef reference and streams it through ValueBoxDefHelper, so _read may leave a
 * _ValueBoxDefStub or null in the field and _write sends it as an object reference. _type returns
 * the helper's interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>The ValueBoxDef interface extends IDLType to define a boxed value type.</summary>
    internal class ValueBoxDefHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default; a null reference read from the stream also stores null here.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef value_Renamed = default(BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef);

        public ValueBoxDefHolder() {
        }

        public ValueBoxDefHolder(BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDef initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            // The field receives whatever read returns: the same object, a new stub, or null.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDefHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueBoxDefHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return ValueBoxDefHelper.type();
        }
    }
}
