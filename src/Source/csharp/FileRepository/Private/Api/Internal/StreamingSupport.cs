/*
 * Reads a repository object's content chunk by chunk through a FileSeqReader. hasNext compares the
 * bytes read so far with the object's Size. next fetches a chunk from FileTxHelper.getStream and
 * counts its length, or throws EndOfFileException once the count reaches Size. close passes the
 * reader to cleanupTx once, and the finalizer calls close if the caller did not.
 */
using System;

using log4net;

using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    internal class StreamingSupport : IStreamingSupport
    {
        public virtual long Size
        {
            get
            {
                return m_frsObject.Size;
            }
        }

        private FileSeqReader m_reader;
        /// <summary>
        /// Total bytes returned by next so far.
        /// </summary>
        private long m_count;

        private IFileRepositoryObject m_frsObject;


        public StreamingSupport(FileSeqReader reader, IFileRepositoryObject frsObject)
        {
            m_reader = reader;
            m_frsObject = frsObject;
        }


        /// <summary>
        /// Any exception is swallowed, since an exception escaping a finalizer would end the
        /// process.
        /// </summary>
        ~StreamingSupport()
        {
            try
            {
                close();
            }
            catch (System.Exception)
            {
            }
        }


        public virtual bool hasNext()
        {
            long size = m_frsObject.Size;
            // With a size of 1000 and 600 bytes read, 400 remain and the result is true; once 1000
            // bytes are read it is false.
            return ((size - m_count) > 0);
        }


        public virtual byte[] next()
        {
            if (hasNext())
            {
                byte[] data = FileTxHelper.getStream(m_reader);
                m_count += data.Length;
                return data;
            }

            throw new BusinessObjects.Enterprise.Exception.SDKException.EndOfFileException();
        }


        public virtual void close()
        {
            // The null check makes close idempotent, so the finalizer does nothing after an
            // explicit close.
            if (m_reader != null)
            {
                FileTxHelper.cleanupTx(m_reader);

                m_reader = null;
            }
        }
    }
}
