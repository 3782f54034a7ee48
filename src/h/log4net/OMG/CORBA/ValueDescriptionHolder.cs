/*
 * Holds one ValueDescription and streams it through ValueDescriptionHelper, so _read replaces the
 * field with a newly built structure and _write emits its ten fields in fixed order; _type returns
 * the helper's struct TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A holder for the ValueDescription structure.</summary>
    internal class ValueDescriptionHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default; _write needs a structure here because the helper reads its fields.
        /// </summary>
        public ValueDescription value_Renamed = default(ValueDescription);

        public ValueDescriptionHolder() {
        }

        public ValueDescriptionHolder(ValueDescription initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = ValueDescriptionHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDescriptionHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return ValueDescriptionHelper.type();
        }
    }
}
