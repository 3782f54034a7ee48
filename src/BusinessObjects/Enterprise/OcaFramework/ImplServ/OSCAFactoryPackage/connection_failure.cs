/*
 * Exception raised by OSCAFactory operations that carries an error number, a severity and a
 * wide-string reason. Its base message starts with the repository id that connection_failureHelper
 * uses to marshal it.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage
{
    internal class connection_failure : BusinessObjects.ThirdParty.OMG.CORBA.UserException
    {
        public short errNum;
        public BusinessObjects.Enterprise.OcaFramework.Oca.severity severity;
        public string reason;
        public connection_failure() : base(connection_failureHelper.id())
        {
        }
        public connection_failure(short errNum, BusinessObjects.Enterprise.OcaFramework.Oca.severity severity, string reason) : base(connection_failureHelper.id())
        {
            this.errNum = errNum;
            this.severity = severity;
            this.reason = reason;
        }
        /// <summary>
        /// Adds _reason to the base message after the repository id and a space. The reason field
        /// keeps the separately passed value.
        /// </summary>
        public connection_failure(string _reason, short errNum, BusinessObjects.Enterprise.OcaFramework.Oca.severity severity, string reason) : base(connection_failureHelper.id() + " " + _reason)
        {
            this.errNum = errNum;
            this.severity = severity;
            this.reason = reason;
        }
    }
}
