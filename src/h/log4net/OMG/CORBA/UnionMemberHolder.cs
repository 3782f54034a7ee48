/*
 * Holds a single UnionMember and hands reading, writing and the TypeCode lookup to
 * UnionMemberHelper, so its wire format is whatever that helper defines.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A filling for the IDL union member type UnionMember. </summary>
    internal class UnionMemberHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null by default until a constructor or _read assigns it.
        /// </summary>
        public UnionMember value_Renamed = default(UnionMember);

        public UnionMemberHolder() {
        }

        public UnionMemberHolder(UnionMember initial) {
            value_Renamed = initial;
        }

        /// <summary>
        /// Replaces the held reference with the newly read value instead of filling the existing
        /// object.
        /// </summary>
        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = UnionMemberHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            UnionMemberHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return UnionMemberHelper.type();
        }
    }
}
