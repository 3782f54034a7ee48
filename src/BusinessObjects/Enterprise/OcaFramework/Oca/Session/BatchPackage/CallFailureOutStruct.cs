/*
 * Plain data record pairing a BatchInTag with two integers, Index and Reason;
 * CallFailureOutStructHelper encodes and decodes these fields in declaration order.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CallFailureOutStruct"
    /// </summary>

    internal class CallFailureOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag CallType;
        /// <summary>
        /// CallFailureOutStructHelper carries this on the wire as an unsigned long, and Reason the
        /// same way.
        /// </summary>
        public int Index;
        public int Reason;

        public CallFailureOutStruct()
        {
        }

        public CallFailureOutStruct (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag CallType, int Index, int Reason)
        {
            this.CallType = CallType;
            this.Index = Index;
            this.Reason = Reason;
        }
    }
}
