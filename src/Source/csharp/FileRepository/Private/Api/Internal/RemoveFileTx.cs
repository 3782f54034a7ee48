/*
 * Removes a named entry from a FileStoreOperations store, but only when commit is called. Source
 * and Destination both return the same name. Errors from remove are mapped to SDK exceptions, and
 * the flag stays set so a later commit tries again. destroy clears the flag and drops the store,
 * so no later commit removes anything.
 */
using System;
using log4net;

using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.FileStore;

using SDKException = BusinessObjects.Enterprise.Exception.SDKException;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    internal class RemoveFileTx : IFileTx
    {
        public virtual Object Source
        {
            get
            {
                return m_name;
            }
        }

        public virtual Object Destination
        {
            get
            {
                return m_name;
            }
        }

        private string m_name;

        private FileStoreOperations m_fileStore;

        private bool m_notCommitted;


        internal RemoveFileTx(FileStoreOperations fileStore, string name)
        {
            m_name = name;
            m_fileStore = fileStore;
            m_notCommitted = true;
        }


        public virtual Object commit()
        {
            if (m_notCommitted)
            {
                try
                {
                    m_fileStore.remove(m_name);
                    // Cleared only after remove returns, so a failed removal leaves the
                    // transaction able to retry.
                    m_notCommitted = false;
                }
                catch (oca_abuse oca)
                {
                    throw SDKException.map(oca);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException oa)
                {
                    throw SDKException.map(oa);
                }
            }

            return m_name;
        }


        public virtual void destroy()
        {
            // With the flag cleared, commit never reaches the store reference nulled below and
            // only returns the name.
            m_notCommitted = false;
            m_fileStore = null;
        }
    }
}
