/*
 * Holds a UnionMember array and streams it through UnionMemberSeqHelper: _read replaces the array
 * with a freshly read one, _write sends the count and each element, and _type returns the helper's
 * cached sequence alias TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Streamable type for the IDL sequence<UnionMember> </summary>
    internal class UnionMemberSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
        /// <summary>
        /// Null until assigned, and it must be set before _write, which reads its Length.
        /// </summary>
        public UnionMember[] value_Renamed;

        public UnionMemberSeqHolder() {
        }

        public UnionMemberSeqHolder(UnionMember[] initial) {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberSeqHelper.read(in_Renamed);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
            BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberSeqHelper.write(out_Renamed, value_Renamed);
        }

        public TypeCode _type() {
            return BusinessObjects.ThirdParty.OMG.CORBA.UnionMemberSeqHelper.type();
        }
    }
}
