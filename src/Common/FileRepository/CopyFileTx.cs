using System;
using System.Runtime.InteropServices;
using CR = BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.FileRepository;
using BusinessObjects.Enterprise.OcaFramework.Oca.FileStore;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.FileRepository.Internal 
{
    /// <summary>
    /// <c>CopyFileTx</c> represents a transaction to copy a file in a storage area.
    /// This represents an atomic copy operation. 
    /// </summary>
    [ComVisible(false)]
    internal class CopyFileTx : IFileTx 
    {
        //////////////////////////////////////////////////////////////////////
        // fields
        //////////////////////////////////////////////////////////////////////

        // the file store handle of the framework
        FileStoreOperations m_store;

        // the source path
        private string m_source;

        // the destination path
        private string m_destPath;

        // is replace
        private bool m_replace;

        // if not committed
        private bool m_notCommitted;

        //////////////////////////////////////////////////////////////////////
        // construction
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Constructs an CopyFileTx object that binds it to the file store instance
        /// of the framework.
        /// </summary>
        /// <param name="store">the file store instance</param>
        /// <param name="srcPath">the path of the source</param>
        /// <param name="destPath">the path of the destination</param>
        /// <param name="replace">a flag to indicate replacement</param>
        internal CopyFileTx(CR.FileStore.FileStoreOperations store, string srcPath, string destPath, bool replace) 
        {
            m_store = store;
            m_source = srcPath;
            m_destPath = destPath;
            m_notCommitted = true;
            m_replace = replace;
        }

        //////////////////////////////////////////////////////////////////////
        // implementation
        //////////////////////////////////////////////////////////////////////

        #region IFileTx Members

        /// <summary>
        /// Gets the source object of the transaction object.
        /// </summary>
        public virtual System.Object Source 
        {
            get 
            {
                return m_source;
            }
        }

        /// <summary>
        /// Gets the destination object of the transaction object.
        /// </summary>
        public virtual System.Object Destination 
        {
            get 
            {
                return m_destPath;
            }
        }

        ////////////////////////////////////////////////////////
        // Control APIs for file transactions
        ////////////////////////////////////////////////////////

        /// <summary>
        /// Commits the copy operation.
        /// </summary>
        public virtual System.Object commit() 
        {
            // The copy runs at most once. After a successful copy or destroy(), commit only
            // recomputes the destination path. If copy throws, the flag stays set, so a later
            // commit tries the copy again.
            if ( m_notCommitted ) 
            {
                try 
                {
                    m_store.copy(m_source, m_destPath, m_replace);
                    // Cleared only after copy returns, so a failed copy leaves the transaction
                    // retryable.
                    m_notCommitted = false;

                } 
                catch (CR.oca_abuse fsExp2) 
                {
                    throw SDKException.map(fsExp2);
                } 
                catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
                {
                    throw SDKException.map(sExp3);
                }
            }

            // append the remote name to destination end if the destination is a 
            // directory
            string destination;
            // A trailing '/' marks the destination as a directory, and the source's file name is
            // appended to it. For example, source "a/b/r.rpt" with destination "out/" gives
            // "out/r.rpt". An empty m_destPath makes the index -1 and throws
            // IndexOutOfRangeException.
            if ( m_destPath[m_destPath.Length-1] == '/' ) 
            {
                int index = m_source.LastIndexOf('/');
                // With no '/' in the source, the whole source is appended, so "r.rpt" with "out/"
                // gives "out/r.rpt".
                if ( index != -1 ) 
                {
                    string rname = m_source.Substring(index+1);
                    destination = m_destPath + rname;
                } 
                else 
                    destination = m_destPath + m_source;
            } 
            else 
                destination = m_destPath;
            return destination;
        }

        /// <summary>
        /// Destroys the file transaction object.
        /// </summary>
        public virtual void destroy() 
        {
            // This only suppresses a later copy in commit(). It does not undo a copy that has
            // already been made.
            m_notCommitted = false;
        }

        #endregion
    }
}
