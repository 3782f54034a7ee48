/*
 * Holds a ValueMemberDef reference and streams it through ValueMemberDefHelper, so after _read the
 * field may hold the decoded object, a _ValueMemberDefStub or null. _write sends it as an object
 * reference and _type returns the helper's interface TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    internal class ValueMemberDefHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default, matching what a null reference on the stream produces.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef value_Renamed = default(BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef);

        public ValueMemberDefHolder() {
        }

        public ValueMemberDefHolder(BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDef initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDefHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueMemberDefHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return ValueMemberDefHelper.type();
        }
    }
}
