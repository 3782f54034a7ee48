/*
 * Signals that a managed session has expired and needs a new logon. It keeps the
 * OCAFrameworkException that caused it.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework
{
    /// <summary>
    /// Indicates that the managed session must be relogged in.
    /// </summary>
    [Serializable]
    public class ManagedExpiredException : System.SystemException
    {
        private System.Exception m_cause;

        /// <summary>
        /// Both Message and getMessage return the cause's own message.
        /// </summary>
        public override string Message
        {
            get
            {
                return ((OCAFrameworkException) m_cause).getMessage();
            }
        }

        public ManagedExpiredException(OCAFrameworkException cause)
        {
            m_cause = cause;
        }

        public virtual string getMessage()
        {
            return ((OCAFrameworkException) m_cause).getMessage();
        }
    }
}
