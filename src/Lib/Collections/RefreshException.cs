/*
 * Exception that carries its cause, and exposes it again through Reason.
 */
using System;
using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.Lib.Collections
{
    [SerializableAttribute()]
    public class RefreshException : AbstractException
    {
        private System.Exception m_target;

        public virtual System.Exception Reason
        {
            get { return m_target; }
        }

        public RefreshException(string[] message, System.Exception cause) : base(message, cause)
        {
            // Reason returns this field, which holds the same cause that was passed to the base
            // constructor.
            m_target = cause;
        }

        public override System.Object Clone()
        {
            return null;
        }
    }
}
