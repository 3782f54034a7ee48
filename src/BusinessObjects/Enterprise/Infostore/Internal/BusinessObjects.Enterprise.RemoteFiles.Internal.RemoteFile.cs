using System;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.FileRepository.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    using System.IO;

    /// <summary>
    /// An IRemoteFile enables creation of output or input streams into/out of
    /// repository managed binary objects. Neither the full size of the underlying
    /// file object nor any range are known a priori to an IRemoteFile thus the
    /// GetInput() method should allow for the possibility that the actual length
    /// of the returned (result.size()) could be greater than 0 (though it
    /// should never be) and will not notify via an eof condition. Hence if you
    /// are copying from one stream to another use GetSize() to determine when
    /// to stop. GetDefaultBufferSize() also returns hints that may be useful to
    /// determine the size of reads/writes to the underlying object store.
    /// Acquisition of input or output streams will trigger an enforcement query
    /// to determine if the calling principal has write access.
    /// </summary>
    internal class RemoteFile : IRemoteFile, IFile, IFileSizeListener {
        /// <summary>
        /// Larger chunk requests are clamped to this value, not rejected.
        /// </summary>
        private const int MAXIMUM_CHUNK_SIZE = 65535;
        private IFileTx m_fileTx = null;
        private IFileRepositoryObject m_fileObject = null;
        private int m_index;
        private IFileSizeListener m_listener;
        private ISecurityFiles m_securityFiles = null;
        /// <summary>
        /// 0 means the size is unknown. Size then reads it from the file object and caches it, so a
        /// file that is really 0 bytes is read again on each call.
        /// </summary>
        private long m_fileSize = 0;
        private string m_fileURL;
        private IFileRepository m_fileRepository;

        /// <summary>
        /// Gets the URL for this file.
        /// </summary>
        public virtual string URL {
            get {
                // The read-only file object is fetched lazily, so the first property access
                // reaches the repository.
                getFileObject(false);

                return m_fileObject.URL;
            }
        }

        /// <summary>
        /// Gets the file path for this file.
        /// </summary>
        /// <remarks>Could not rename this method without breaking COM consumers</remarks>
        public virtual string FilePath {
            get {
                getFileObject(false);

                return m_fileObject.RemoteFilePath;
            }
        }

        /// <summary>
        /// Gets the size of the file.
        /// </summary>
        public virtual long Size {
            get {
                if (m_fileSize == 0) {
                    getFileObject(false);

                    m_fileSize = m_fileObject.Size;
                }
                return m_fileSize;
            }
        }

        /// <summary>
        /// Gets the root path of the file.
        /// </summary>
        public virtual string RootPath {
            get {
                getFileObject(false);

                return m_fileObject.RootPath;
            }
        }

        /// <summary>
        /// Gets the local file path.
        /// </summary>
        public virtual string LocalFilePath {
            get {
                getFileObject(false);

                return m_fileObject.LocalFilePath;
            }
        }

        /// <summary>
        /// Gets the file name.
        /// </summary>
        public virtual string Name {
            get {
                string res = this.URL;
                // The name is the text after the last '/', so "a/b/c.pdf" gives "c.pdf". A URL
                // with no '/' is returned whole.
                int index = res.LastIndexOf("/");
                string result;
                if (index == -1) {
                    result = res;
                } else {
                    result = res.Substring(index + 1);
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the streaming file.
        /// </summary>
        public virtual IStreamingFile StreamingFile {
            get {
                // The right is checked before any repository access, so a refused caller never
                // triggers a fetch.
                m_securityFiles.checkDownloadRight();

                getFileObject(false);

                return new StreamingFile(
                    m_fileObject);
            }
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        internal RemoteFile(
            IFileRepository fileRepository,
            string fileURL,
            IFileSizeListener listener,
            ISecurityFiles support,
            long size,
            int index) {
            m_fileRepository = fileRepository;
            m_fileURL = fileURL;
            m_fileSize = size;
            m_listener = listener;
            m_securityFiles = support;
            m_index = index;
        }

        /// <summary>
        /// Download the content to a specific file.
        /// The caller having the download right.
        /// </summary>
        /// <param name="localFile">The path of the file.</param>
        /// <returns>True if successful</returns>
        public virtual bool download(string localFile) {
            m_securityFiles.checkDownloadRight();

            // Only one transaction is held at a time. A download or overwrite started while one is
            // pending returns false until Commit or Abort clears it.
            if (m_fileTx != null) {
                return false;
            }

            getFileObject(false);

            m_fileTx = m_fileObject.download(localFile);
            return true;
        }

        /// <summary>
        /// Download the content to a byte array.
        /// The caller having the download right.
        /// </summary>
        /// <param name="stream">The byte array to put content.</param>
        /// <returns>True if successful</returns>
        public virtual bool download(byte[] stream) {
            m_securityFiles.checkDownloadRight();

            if (m_fileTx != null) {
                return false;
            }

            getFileObject(false);

            m_fileTx = m_fileObject.download(stream);
            return true;
        }

        /// <summary>
        /// Download the content to a specific stream.
        /// The caller having the download right.
        /// </summary>
        /// <param name="stream">The output stream to put content.</param>
        /// <returns>True if successful</returns>
        public virtual bool download(Stream stream) {
            m_securityFiles.checkDownloadRight();

            if (m_fileTx != null) {
                return false;
            }

            getFileObject(false);

            m_fileTx = m_fileObject.download(stream);
            return true;
        }

        /// <summary>
        /// Overwrite a file to the object store.
        /// The caller having the overwrite right.
        /// </summary>
        /// <param name="localFile">
        /// The content of the file to be written.
        /// </param>
        /// <returns>True if successful</returns>
        public virtual bool overwrite(string localFile) {
            // secure.
            m_securityFiles.checkRight(6);

            if (m_fileTx != null) {
                return false;
            }

            // Overwriting needs a writable object. A cached read-only object is checked out again.
            getFileObject(true);

            m_fileTx = m_fileObject.overwrite(localFile);

            // Update the length.
            FileInfo file = new FileInfo(localFile);
            m_fileSize = file.Length;

            // Notify the update.
            updateSize(m_index, this, m_fileSize);

            return true;
        }

        /// <summary>
        /// Overwrite a file to the object store.
        /// The caller having the overwrite right.
        /// </summary>
        /// <param name="stream">The content of the byte array to be written.</param>
        /// <returns>True if successful</returns>
        public virtual bool overwrite(byte[] stream) {
            // secure.
            m_securityFiles.checkRight(6);

            if (m_fileTx != null) {
                return false;
            }

            getFileObject(true);

            m_fileTx = m_fileObject.overwrite(stream);

            // Update the lenght.
            m_fileSize = stream.Length;

            // Notify the update.
            updateSize(m_index, this, stream.Length);

            return true;
        }

        /// <summary>
        /// Commits the file transaction.
        /// </summary>
        public virtual void Commit() {
            if (m_fileTx != null) {
                // Clearing the transaction lets the next download or overwrite start. If commit
                // throws, the transaction stays set.
                m_fileTx.commit();
                m_fileTx = null;
            }
        }

        /// <summary>
        /// Abort the transaction.
        /// </summary>
        public virtual void Abort() {
            // Return the file object to its previous state
            // and release the write lock
            if (m_fileTx == null)
                return;

            // An SDKException from destroy is swallowed. Other exceptions propagate, but finally
            // still clears the transaction.
            try {
                m_fileTx.destroy();
            } catch (SDKException) {
                // Ignore
            } finally {
                m_fileTx = null;
            }
        }

        /// <summary>
        /// Gets a RemoteFile.StreamingDownloadStreamFile instance.
        /// </summary>
        /// <param name="chunkSize">The size of the chunk.</param>
        public virtual IStreamingDownloadFile getStreamingDownloadFile(
            int chunkSize
        ) {
            m_securityFiles.checkDownloadRight();

            // 0 is accepted, and getInputStream passes it.
            if (chunkSize < 0) {
                throw new SDKException.InvalidArgumentException();
            }

            if (chunkSize > MAXIMUM_CHUNK_SIZE) {
                chunkSize = MAXIMUM_CHUNK_SIZE;
            }

            getFileObject(false);

            return new StreamingDownloadFile(m_fileObject, chunkSize);
        }

        /// <summary>
        /// Returns an IStreamingUploadFile interface enabling the caller to
        /// stream from the input stream into the output (this) file. The issue
        /// with this API is that if the caller has already provided the full complement of
        /// bytes this function will fail &#64; put the stream API. The stream is accepted
        /// presumed it is full-sized or grew.
        /// </summary>
        public virtual IStreamingUploadFile getStreamingUploadFile() {
            return getStreamingUploadFile(0);
        }

        /// <summary>
        /// Returns an IStreamingUploadFile interface enabling the caller to
        /// stream from the input stream into the output (this) file. The issue
        /// with this API is that if the caller has already provided the full complement of
        /// bytes this function will fail @ put the stream API. The stream is accepted
        /// presumed it is full-sized or grew.
        /// </summary>
        /// <param name="size">File size in bytes.</param>
        public virtual IStreamingUploadFile getStreamingUploadFile(long size) {
            // The size is validated before the overwrite right is checked.
            if (size < 0) {
                throw new SDKException.InvalidArgumentException();
            }

            // secure.
            m_securityFiles.checkRight(6);

            // An existing transaction is reused for the upload stream, and size is then ignored.
            // overwrite returns false in the same situation.
            if (m_fileTx == null) {
                getFileObject(true);

                m_fileTx = m_fileObject.overwrite(size);
            }

            // This RemoteFile acts as the listener, so uploaded byte counts update its size and
            // reach its own listener.
            return new RemoteStreamingUploadFile(m_fileTx, this);
        }

        /// <summary>
        /// Gets the input stream for reading the file.
        /// </summary>
        public Stream getInputStream() {
            IStreamingDownloadFile streamFile = getStreamingDownloadFile(0);
            streamFile.openFile();

            // Create an adapter input stream to implement the actual read/write etc
            return new FRSInputStream(streamFile);
        }

        /// <summary>
        /// Gets the file from the Fie System.
        /// </summary>
        /// <param name="isWritable">Writable file.</param>
        private void getFileObject(bool isWritable) {
            // For writing, the object is checked out again when the cached one is not writable.
            // For reading, any cached object is reused, including a writable one.
            if (isWritable) {
                if (m_fileObject == null || !m_fileObject.Writable) {
                    m_fileObject = m_fileRepository.checkout(m_fileURL);
                }
            } else {
                if (m_fileObject == null) {
                    m_fileObject = m_fileRepository.get_Renamed(m_fileURL);
                }
            }
        }

        /// <summary>
        /// Updates the file size.
        /// </summary>
        /// <param name="index">The index of the file in the FileSystem.</param>
        /// <param name="file">The File object.</param>
        /// <param name="newSize">The new size of the file.</param>
        /// <returns>The index of a new position if the file size has
        /// been changed.</returns>
        public int updateSize(int index, IFile file, long newSize) {
            // The index and file arguments are not used. The listener always gets this file's own
            // index, which is why upload streams can pass -1 and null.
            m_fileSize = newSize;

            // Update the InfoObject
            return m_index = m_listener.updateSize(m_index, this, m_fileSize);
        }
    }

    /// <summary>
    /// IStreamingFile that uploads data from an InputStream.
    /// </summary>
    public class RemoteStreamingUploadFile : IStreamingUploadFile {
        private IFileTx m_fileTx = null;
        private IFileSizeListener m_listener;
        private long m_fileSize = 0;

        /// <summary>
        /// RemoteStreamingUploadFile initialization.
        /// </summary>
        /// <param name="fileTx">The File transaction.</param>
        internal RemoteStreamingUploadFile(IFileTx fileTx, IFileSizeListener listener) {
            m_fileTx = fileTx;
            m_listener = listener;
            m_fileSize = 0;
        }

        /// <summary>
        /// Puts the content of the stream into the InfoObject.
        /// </summary>
        /// <param name="stream">The input stream.</param>
        public long putContent(Stream stream) {
            long bytes =
                ((IPutStreamTx)m_fileTx).putContent(stream);
            // Keeps a running total, so the listener receives the cumulative size, not the
            // increment.
            m_fileSize += bytes;

            // Notify the update.
            m_listener.updateSize(-1, null, m_fileSize);

            return bytes;
        }

        /// <summary>
        /// Puts the content of the byte array into the InfoObject.
        /// </summary>
        /// <param name="stream">The input stream.</param>
        /// <param name="offset">The point in the stream to start.</param>
        /// <param name="length">The number of bytest to copy.</param>
        public bool putContent(byte[] stream, int offset, int length) {
            if (stream == null) {
                // A null array counts as success and writes nothing.
                return true;
            }

            if (m_fileTx == null) {
                return false;
            }

            // A transaction that cannot take streamed content yields false here. The Stream
            // overload casts without this check.
            if (!(m_fileTx is IPutStreamTx)) {
                return false;
            }

            ((IPutStreamTx)m_fileTx).putContent(stream, offset, length);

            // The size grows by the requested length as passed in.
            m_fileSize += length;

            // Notify the update.
            m_listener.updateSize(-1, null, m_fileSize);

            return true;
        }

        /// <summary>
        /// Puts the content of the byte array into the InfoObject.
        /// </summary>
        /// <param name="stream">The input stream.</param>
        public bool putContent(byte[] stream) {
            if (stream == null) {
                return true;
            }

            return putContent(stream, 0, stream.Length);
        }
    }
}
