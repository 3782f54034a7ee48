/*
 * Provides the CORBA UNKNOWN system exception; every constructor forwards to the SystemException
 * base, filling an omitted reason with an empty string, minor code with 0 and completion status
 * with COMPLETED_NO.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>See CORBA V2.3 formal specification, section 3.17.1</summary>
    public class UNKNOWN : SystemException {
        public UNKNOWN() : base("", 0, BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus.COMPLETED_NO) {
        }

        public UNKNOWN(int minor, BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus completed) : base("", minor, completed) {
        }

        public UNKNOWN(string reason) : base(reason, 0, BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus.COMPLETED_NO) {
        }

        /// <summary>
        /// Full form passes all three values through unchanged.
        /// </summary>
        public UNKNOWN(string reason, int minor, BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus completed) : base(reason, minor, completed) {
        }
    }
}
