/*
 * Writes content to a destination path through a FileSeqWriter as one transaction. Callers may
 * push byte arrays or streams with putContent, and each call adds to the running Size. commit then
 * writes the stream given at construction, hands the writer to cleanupTx and returns the
 * destination path. destroy instead hands the writer to releaseTx without writing that stream.
 * Either call clears the writer and stream references, so a later commit only returns the path.
 */
using System;
using System.IO;
using log4net;

using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    internal class PutStreamTx : IPutStreamTx, IFileTx
    {
        public virtual Object Source
        {
            get
            {
                return m_stream;
            }
        }

        public virtual Object Destination
        {
            get
            {
                return m_destPath;
            }
        }

        public virtual long Size
        {
            get
            {
                return m_size;
            }
        }

        private string m_destPath;

        private FileSeqWriter m_writer;

        private Stream m_stream;

        /// <summary>
        /// True until commit or destroy runs, so commit writes and cleans up only once and any
        /// later commit just returns the path.
        /// </summary>
        private bool m_notCommitted;

        /// <summary>
        /// Running total of bytes written by every putContent call and by commit.
        /// </summary>
        private long m_size;


        internal PutStreamTx(FileSeqWriter writer, Stream stream, string destPath)
        {
            m_writer = writer;
            m_stream = stream;

            m_notCommitted = true;
            m_destPath = destPath;
        }


        /// <summary>
        /// A null array is ignored and leaves Size unchanged.
        /// </summary>
        public void putContent(byte[] stream)
        {
            if (stream != null)
            {
                FileTxHelper.putStream(stream, m_writer);
                m_size += stream.Length;
            }
        }


        public void putContent(byte[] stream, int off, int len)
        {
            if (stream != null)
            {
                FileTxHelper.putStream(stream, off, len, m_writer);
                // Size grows by len, not by the array length: with off 10 and len 20 on a 100-byte
                // array, Size grows by 20.
                m_size += len;
            }
        }


        /// <summary>
        /// Returns the byte count that FileTxHelper reports for the copied stream, and rethrows an
        /// IOException as a FileWriteException naming the destination.
        /// </summary>
        public long putContent(Stream stream)
        {
            try
            {
                long bytes = FileTxHelper.putStream(stream, m_writer);
                    
                m_size += bytes;

                return bytes;
            }
            catch (IOException e)
            {
                throw new BusinessObjects.Enterprise.Exception.SDKException.FileWriteException(m_destPath, e);
            }
        }


        public virtual Object commit()
        {
            if (m_notCommitted)
            {
                try
                {
                    // The constructor's stream is written last, after any data already sent
                    // through putContent.
                    m_size += FileTxHelper.putStream(m_stream, m_writer);
                }
                catch (IOException e)
                {
                    throw new BusinessObjects.Enterprise.Exception.SDKException.FileWriteException(m_destPath, e);
                }

                // On a successful commit the writer goes to cleanupTx, whereas destroy uses
                // releaseTx.
                FileTxHelper.cleanupTx(m_writer);

                m_writer = null;
                m_stream = null;

                m_notCommitted = false;
            }

            return m_destPath;
        }


        public virtual void destroy()
        {
            // The test is on the writer rather than the flag, so destroy after commit does nothing
            // because commit has already cleared the writer.
            if (m_writer != null)
            {
                FileTxHelper.releaseTx(m_writer);

                m_writer = null;

                m_notCommitted = false;
                m_stream = null;
            }
        }
    }
}
