using System;
using System.IO;

using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;

using Oca  = BusinessObjects.Enterprise.OcaFramework.Oca;

using corba = BusinessObjects.ThirdParty.OMG.CORBA;


namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
    /// This is the class that represents a file repository object.
	/// </summary>
	internal class FileRepositoryObject : IFileRepositoryObject
	{
		
		/// <summary>The file readable flag.</summary>
		public const int CE_FR_READ = 1;
		/// <summary>The file writable flag.</summary>
		public const int CE_FR_WRITE = 2;
        /// <summary>
        /// UNDEF marks a lazily fetched value as not yet known. m_isDir uses these ints rather than
        /// a bool so it can hold that third state.
        /// </summary>
        private const int UNDEF = -1;
        private const int TRUE = 1;
        private const int FALSE = 0;

        private string                                  m_rootPath = null;
        private string                                  m_localFilePath = "";
        private string                                  m_frsPath = "";
        private Oca.FileStore.FileStoreOperations       m_fileStore = null;
        private int                                     m_fileMode = CE_FR_READ;
        private int                                     m_isDir = UNDEF;
        private long                                    m_fileSize = UNDEF;

		private void InitBlock()
		{
			m_fileMode = CE_FR_READ;
		}
		
		/////////////////////////////////Properties///////////////////////////////
        public virtual string URL
        {
            get
            {
				return m_frsPath; //GEN-ADDED
            }
        }
        
        public virtual bool Directory
        {
            get
            {
                // Just in case that the argument is from
                // a constructor parameter that was never checked for null!
                if( m_isDir == UNDEF )
                {
                    LOG.assertNotNull( m_fileStore , "m_fileStore" );

                    try
                    {
                        // Asked of the store only on first access and then cached for the life of
                        // this object. Overwrite does not reset it.
                        m_isDir = m_fileStore.isDir( m_frsPath ) ? TRUE : FALSE;
                    }
                    catch(Oca.oca_abuse e)
                    {
                        throw( SDKException.map( e ));
                    }
                    catch(corba.SystemException e)
                    {
                        throw( SDKException.map( e ));
                    }
                }

                return ( m_isDir == TRUE );
            }
        }
        
        public virtual bool Readable
        {
            get
            {
                // Bit test on the mode mask. Objects from checkout have mode 3 and are both
                // readable and writable.
                return !(( m_fileMode & CE_FR_READ ) == 0);
            }
        }
        
        public virtual bool Writable
        {
            get
            {
                return !(( m_fileMode & CE_FR_WRITE ) == 0);
            }
        }
        
        public virtual long Size
        {
            get
            {
                // Just in case that the argument is from
                // a constructor parameter that was never checked for null!
                if( m_fileSize == UNDEF ) 
                {
                    try {
                        // With no store the size stays UNDEF, so the property returns -1 and asks
                        // again next time.
                        if( null != m_fileStore ) {
                            Oca.FileStore.Int64sWire resultFileSize = m_fileStore.size( m_frsPath );
					        // Combined from two 32-bit halves. The uint cast on the low half
					        // prevents sign extension: MS = 0 and LS = -2 give 4294967294.
					        m_fileSize = resultFileSize.MS;
					        m_fileSize <<= 32;
					        m_fileSize |= (uint)resultFileSize.LS;
                        }
                    }
                    catch(Oca.oca_abuse e) {
                        throw( SDKException.map( e ));
                    }
                    catch(corba.SystemException e) {
                        throw( SDKException.map( e ));
                    }
                }

				return ( m_fileSize );
            }
        }

		public virtual string RootPath
		{
			get
			{
				// Fetched once and cached. With no store the property returns null and retries on
				// the next access.
				if( m_rootPath == null ) {
					try {
						if( null != m_fileStore ) {
							m_rootPath = m_fileStore.getRootPath();
						}
					}
					catch(Oca.oca_abuse e) {
						throw( SDKException.map( e ));
					}
					catch(corba.SystemException e) {
						throw( SDKException.map( e ));
					}
				}
				return ( m_rootPath );
			}
		}

        /// <summary>
        /// Return the remote path (local file system)
        /// </summary>
        public virtual string RemoteFilePath
        {
            get
            {
                string path = this.RootPath;

                FrsURL frsURL = null;
                try {
                    frsURL = new FrsURL(m_frsPath);
                } catch(Lib.Exception.SILibException e) {
                    throw( new SDKException.UriFormatException(m_frsPath, e) );
                }
                // The root path and the URL's file path are joined as is, with no separator
                // inserted. A malformed m_frsPath surfaces as UriFormatException.
                path = path + frsURL.FilePath;

                return ( path );
            }
        }

        /// <summary>
        /// Return the local path of the file (local file system) if a copy
        /// of this file has been performed on this machine; "" otherwise
        /// </summary>
        public virtual string LocalFilePath
        {
            get
            {
                return ( m_localFilePath );
            }
        }
		
		#region Constructor
		/// <summary>
		/// Makes no remote call; the directory flag and size are fetched later on demand. mode is a
		/// mask of CE_FR_READ and CE_FR_WRITE and replaces the read-only default set by InitBlock.
		/// </summary>
		internal FileRepositoryObject(Oca.FileStore.FileStoreOperations fileStore, string uri, int mode)
		{
			InitBlock();
			m_fileStore = fileStore;
			m_fileMode = mode;
			m_frsPath = uri;
			m_isDir = UNDEF;
			m_fileSize = UNDEF;
		}
		#endregion
		
		#region IFileRepositoryObject Members
		/// <summary>
        /// Downloads a file from the file store and saves to a local file.
		/// </summary>
		/// <param name="filename">The local file name.</param>
        /// <returns>The transfer operation.</returns>
        public virtual IFileTx download(string filename) {
            Oca.Ftp.FileSeqReader reader = null;
            
            FileInfo destLocalFile = new FileInfo( filename );
            // A target that is an existing local directory is rejected before the store is
            // contacted.
            if (System.IO.Directory.Exists( destLocalFile.FullName )) {
                throw ( new SDKException.InvalidArgumentException( filename ) );
            }
            
            try {
                // Once the reader is obtained, LocalFilePath is set to filename, before the
                // returned transfer has copied any byte.
                reader = m_fileStore.get_Renamed( m_frsPath );
                reader = FileTxHelper.setReaderPolicies( reader );

                // Make sure we track where we got it
                m_localFilePath = filename;

                return ( new GetFileTx( reader , m_frsPath , destLocalFile ) );
            }
            catch (Oca.oca_abuse e) {
                // Releases a reader the store already handed out when policy setup fails, before
                // rethrowing.
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
                throw( SDKException.map( e ));
            }
			catch (corba.SystemException e) {
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
			    throw( SDKException.map( e ));
			}
        }

		/// <summary>
        /// Downloads a file from the file store and copies the in-memory content to a byte stream.
		/// </summary>
        /// <param name="stream">The byte array to receive the read content of the file.</param>
        /// <returns>The transfer operation.</returns>
        public virtual IFileTx download(byte[] stream) {
            Oca.Ftp.FileSeqReader reader = null;

            try {
                reader = m_fileStore.get_Renamed( m_frsPath );
                reader = FileTxHelper.setReaderPolicies( reader );
                return ( new GetStreamTx( reader , m_frsPath , stream ) );
            }
            catch (Oca.oca_abuse e) {
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
                throw( SDKException.map( e ));
            }
			catch (corba.SystemException e) {
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
			    throw( SDKException.map( e ));
			}
        }
        
        /// <summary>
        /// Downloads a file from the file store and copies the content to the supplied byte stream.
        /// </summary>
        /// <param name="stream">The initiator's byte stream to receive the read content of the file.</param>
        /// <returns>The stream transfer operation.</returns>
        public virtual IGetStreamTx download(Stream stream) {
            Oca.Ftp.FileSeqReader reader = null;

            try {
                reader = m_fileStore.get_Renamed( m_frsPath );
                reader = FileTxHelper.setReaderPolicies( reader );
                return ( new GetOutputStreamTx( reader , m_frsPath , stream ) );
            }
            catch (Oca.oca_abuse e) {
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
                throw( SDKException.map( e ));
            }
			catch (corba.SystemException e) {
                if( null != reader ) {
                    FileTxHelper.releaseTx( reader );
                }
			    throw( SDKException.map( e ));
			}
        }
        
		/// <summary>
        /// Uploads a local file and replaces the file in the file store. If the file is
        /// kept checked out, via a call to checkout, then the uploaded file will also 
        /// be kept checked out after the upload operation completes.
		/// </summary>
		/// <param name="filename">Name of the local file to upload.</param>
        /// <returns>The transfer operation.</returns>
		public virtual IFileTx overwrite(string filename) {
			// Only objects built with CE_FR_WRITE, as checkout does, may be overwritten. Otherwise
			// InvalidOperationException is thrown before the store is contacted.
			if (!Writable) {
				throw( new SDKException.InvalidOperationException() );
			}
			LOG.assertNotNull(filename,"filename");

			FileInfo srcFile = new FileInfo( filename );
			if (System.IO.Directory.Exists( srcFile.FullName )) {
				throw( new SDKException.InvalidArgumentException( filename ) );
			}

            Oca.Ftp.FileSeqWriter writer = null;

            try {
                // The store's checkout call returns a writer for this path, sized to the local
                // file's length.
                writer = m_fileStore.checkout( m_frsPath , SupportClassSDK.FileLength( srcFile ) );
                writer = FileTxHelper.setWriterPolicies( writer );

				// Invalidate our cache of the file size
				m_fileSize = UNDEF;

				// The size cache was cleared just above, so Size asks the store again. The
				// transfer is identified by this object's FRS path, not a new file id.
				return ( new PutFileTx( writer , filename, srcFile , m_frsPath ) );
            }
            catch (Oca.oca_abuse e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
                throw( SDKException.map( e ));
            }
			catch (corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
			    throw( SDKException.map( e ));
			}
		}

		/// <summary>
        /// Transfers from a given byte stream to the existing file in the file store.
        /// If the operation is successful, completely replaces the file. If the file is
        /// kept checked out, via a call to checkout, then the uploaded file will also 
        /// be kept checked out after the upload operation completes.
		/// </summary>
        /// <param name="stream">The initiator's byte array to save to the file store.</param>
        /// <returns>The transfer operation.</returns>
		public virtual IFileTx overwrite(byte[] stream) {
			// A null array throws in the MemoryStream constructor before the write check runs.
			return ( overwrite( new MemoryStream( stream ) , stream.Length ) );
		}
        
        /// <summary>
        /// Transfers from a given byte stream to the existing file in the file store.
        /// If the operation is successful, completely replaces the file. If the file is
        /// kept checked out, via a call to checkout, then the uploaded file will also 
        /// be kept checked out after the upload operation completes.
		/// </summary>
        /// <param name="stream">The initiator's byte stream to save to the file store.</param>
        /// <param name="size">The number of bytes to transfer from the stream.</param>
        /// <returns>The stream transfer operation.</returns>
        public virtual IPutStreamTx overwrite(Stream stream, long size) {
			if (!Writable) {
				throw( new SDKException.InvalidOperationException() );
			}

            Oca.Ftp.FileSeqWriter writer = null;
            try {
                // The caller's size is passed to the store as is; it is not checked against the
                // stream's length.
                writer = m_fileStore.checkout( m_frsPath , size );
                writer = FileTxHelper.setWriterPolicies( writer );

				// Invalidate our cache of the file size
				m_fileSize = UNDEF;

				return ( new PutStreamTx( writer , stream , m_frsPath ) );
            }
            catch (Oca.oca_abuse e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
                throw( SDKException.map( e ));
            }
			catch (corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
			    throw( SDKException.map( e ));
			}
        }

		/// <summary>
        /// Transfers from a given byte stream to the existing file in the file store.
        /// If the operation is successful, completely replaces the file. If the file is
        /// kept checked out, via a call to checkout, then the uploaded file will also 
        /// be kept checked out after the upload operation completes.
		/// </summary>
        /// <param name="size">The number of bytes to transfer from the stream.</param>
        /// <returns>The stream transfer operation.</returns>
		public virtual IFileTx overwrite(long size) {
			return ( overwrite( new MemoryStream() , size ) );
		}

		/// <summary>
        /// Deletes the associated file from the FRS. Once the file has been deleted,
        /// the file repository object that represents the file will no longer be
        /// usable.
		/// </summary>
		/// <returns>The remove transfer operation.</returns>
        public virtual IFileTx remove() {
            // Needs neither read nor write access. The object keeps its path afterwards, but that
            // path no longer names a stored file.
            return new RemoveFileTx(m_fileStore, m_frsPath);
        }

		/// <summary>
        /// Copies the associated file to a new FRS path.
		/// </summary>
		/// <param name="destPath">The new path of the file after the call
        /// completes. The new path can be relative to the file store or 
        /// absolute.</param>
		/// <returns>The copy transfer operation.</returns>
        public virtual IFileTx copy(string destPath) {
            // We can remove/copy a file regardless whether it is readable/writable

            try {
                FrsURL srcFrsURL = new FrsURL(m_frsPath);
                string src_path = srcFrsURL.FilePath;
                // Unlike FileRepository.copy, the replace flag is always false here.
                return ( new CopyFileTx( m_fileStore , src_path , destPath , false ) );
            } catch(Lib.Exception.SILibException e) {
                throw( new SDKException.UriFormatException(m_frsPath, e) );
            }
        }
		#endregion

		/// <summary> Get the streaming support for this file repository object.
		/// </summary>
        /// <param name="chunkSize">The number of bytes to be transferred in each chunk.</param>
		/// <returns> The streaming support for this object.
		/// </returns>
		/// <exception cref="SDKException"> Thrown when the file store or the
		/// underlying CORBA layer reports a failure.
		/// </exception>
		public virtual IStreamingSupport getStreamingSupport(int chunkSize)
		{
			try {
				Oca.Ftp.FileSeqReader reader = m_fileStore.get_Renamed( m_frsPath );
                reader = FileTxHelper.setReaderPolicies( reader );

				// A chunkSize of zero or less keeps the reader's default partial length.
				if (chunkSize > 0) {
					reader.setPartialMaxLength( (short)chunkSize );
				}

                // The streaming support keeps a reference to this object along with the reader.
                return ( new StreamingSupport( reader , this ) );
			} catch(Oca.oca_abuse e) {
				throw ( SDKException.map( e ));
			} catch(corba.SystemException e) {
				throw ( SDKException.map( e ));
			}
		}

		private static readonly ILogger LOG = TraceManager.getLogger(typeof(FileRepositoryObject).FullName);
	}
}
