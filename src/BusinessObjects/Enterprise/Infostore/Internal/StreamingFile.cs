/*
 * Reads a repository file as a sequence of byte chunks with a fixed chunk size and no size query.
 * openFile must run before hasNextChunk or nextChunk, since both use the stream it creates.
 * closeFile closes the stream and sets it to null, so repeated closes do nothing.
 */
using log4net;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Plugin.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Holder.Internal;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using BusinessObjects.Enterprise.Lib.Collections;
using System.Collections;
using BusinessObjects.Enterprise.Infostore;
using NUnit.Framework;
using BusinessObjects.Enterprise.Exception;
using System.Web;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Internal;


namespace BusinessObjects.Enterprise.Infostore.Internal {
        class StreamingFile : IStreamingFile {
            private IFileRepositoryObject m_frsObject;
            private IStreamingSupport m_streaming;


            internal StreamingFile(IFileRepositoryObject frsObject) {
                m_frsObject = frsObject;
            }


            public virtual void openFile() {
                // Always requests 512 as the chunk size.
                m_streaming = m_frsObject.getStreamingSupport(512);
            }

            public virtual bool hasNextChunk() {
                return m_streaming.hasNext();
            }

            public virtual byte[] nextChunk() {
                return m_streaming.next();
            }

            public virtual void closeFile() {
                // Safe to call before openFile or more than once, because of the null check.
                if (m_streaming != null) {
                    m_streaming.close();
                    m_streaming = null;
                }
            }
        }
}
