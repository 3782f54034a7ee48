/*
 * Connects to a remote file store for one server and security session, and exposes its listing,
 * existence checks, size totals, uploads, copies and removals. The constructor obtains a managed
 * service handler, wraps it in a FileStore proxy and reads the store's logical name. Every later
 * call goes through that shared proxy. Upload methods open a writer on the store, apply writer
 * policies and return a transaction object around it; if a remote error occurs after the writer
 * was obtained, the writer is released before the mapped SDKException is thrown.
 * FileRepositoryFactory hands out one shared factory that builds a new repository per server and
 * session.
 */
using System;
using System.IO;
using System.Net;

using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;

using Oca   = BusinessObjects.Enterprise.OcaFramework.Oca;
using Ftp   = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;

using corba = BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.FileRepository.Internal {
    
    // o Represents central resource control and access models in InfoView.
    // o InfoView documents and the underlying supporting resources are maintained in
    //  a file store, a central repository for the storage of documents.
    internal class FileRepository : IFileRepository {

        /// <summary>
        /// A path whose last character is this separator is treated as a folder by isDirectory; any
        /// other path is treated as a file.
        /// </summary>
        internal const char FRS_PATH_SEPARATOR = '/'; //0x2F
        
        /// <summary>
        /// Set once in the constructor from the store's getLogicalName and returned unchanged by
        /// Name.
        /// </summary>
        private string m_name;
        /// <summary>
        /// The proxy built over m_handler; every remote call in this class and the repository
        /// objects it creates goes through it.
        /// </summary>
        private Oca.FileStore.FileStoreOperations m_fileStore;
        /// <summary>
        /// The managed service handle obtained from the service manager, which the proxy wraps.
        /// </summary>
        private IProxyHandler m_handler;

        public virtual string Name {
            get {
                return m_name; //GEN-ADDED
            }
        }
        /// <summary>
        /// Asks the remote store for its count on each read; nothing is cached, and an oca_abuse
        /// fault is mapped to an SDKException.
        /// </summary>
        public virtual int Count {
            get {
                LOG.assertNotNull(m_fileStore, "m_fileStore");
                try {
                    return m_fileStore.counts();
                } catch(Oca.oca_abuse e) {
                    throw( SDKException.map( e ) );
                }
            }
        }
        /// <summary>
        /// The store reports its byte total as two 32-bit halves, which are joined into one 64-bit
        /// value, for example MS=1 and LS=5 give (1 &lt;&lt; 32) | 5 = 4294967301.
        /// </summary>
        public virtual long TotalSize {
            get {
                LOG.assertNotNull(m_fileStore, "m_fileStore");
                try {
                    long _size;
                    Oca.FileStore.Int64sWire _file_size = m_fileStore.bytes();
                    _size = _file_size.MS;
                    _size <<= 32;
                    // The uint cast stops a negative low half from sign-extending; without it
                    // LS=-1 would set all 64 bits and wipe out the high half.
                    _size |= (uint)_file_size.LS;
                    return _size;
                } catch(Oca.oca_abuse e) {
                    throw( SDKException.map( e ) );
                }
            }
        }

        /// <summary>
        /// Compares the host string the store reports with the text of the first address resolved
        /// for this machine, ignoring case; a match gives true.
        /// </summary>
        private bool Local {
            get {
                try {
                    string hostlocal=m_fileStore.getLocalHostname();
					string hostname=Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
					return (String.Compare(hostlocal,hostname,true)==0);
                } catch(Oca.oca_abuse e) {
                    throw( SDKException.map( e ) );
                } catch(corba.SystemException e) {
                    throw( SDKException.map( e ) );
                }
            }
        }
        
        #region Constructor
        
        /// <summary>
        /// Builds the server spec, then the handler, then the proxy, then reads the logical name,
        /// each step needing the one before; any failure is logged with the server, CMS and cluster
        /// and rethrown as an SDKException.
        /// </summary>
        internal FileRepository(string svr, ISecuritySession session){
            
            try
            {
				if(LOG.isInfoEnabled())
					LOG.info("FileRepository(): server="+svr+", cms="+session.APSName+",cluster="+session.ClusterName);

                // The spec names the service kind "fileserver" and carries the session's APS and
                // cluster names, so the service manager can locate the right server.
                ServerSpec spec = new ServerSpec(svr, "fileserver", session.APSName, session.ClusterName);
    
                //
                // Obtain handler for file repository
                //
                m_handler = ServiceMgrFactory.ServiceMgr.getManagedService(
                    "NO_ID",
                    "FileStoreV2",
                    spec,
                    session.UserUri,
                    session.LogonToken,
                    new FileRepositoryHelperFactory(this)
                );
                // The handler factory passed just above supplies the stub helper that narrows and
                // releases the CORBA object behind this handler.
                LOG.assertNotNull( m_handler , "m_handler" );
                m_fileStore = new _FileStoreProxy(m_handler);

                // This first remote call is the one most likely to surface oca_abuse or CORBA
                // errors, which the catch blocks below report as a failure to get the logical
                // name.
                m_name = m_fileStore.getLogicalName();
				if(LOG.isDebugEnabled())
					LOG.debug("FileRepository(): Logical name="+m_name);
            } catch(OCAFrameworkException e) {
                LOG.warn("FileRepository(): Failed to get service, server="+svr+", cms="+session.APSName+",cluster="+session.ClusterName , e );
                throw( SDKException.map( e ) );
            } catch(Oca.oca_abuse e) {
                LOG.warn("FileRepository(): failed to get logical name, server="+svr+", cms="+session.APSName+",cluster="+session.ClusterName, e );
                throw( SDKException.map( e ));
            } catch(corba.SystemException e) {
                LOG.warn("FileRepository(): failed to get logical name, server="+svr+", cms="+session.APSName+",cluster="+session.ClusterName, e );
                throw( SDKException.map( e ) );
            }
        }
        #endregion
        
        #region Method listing
		/// <summary>
		/// Passes the filter straight to the store and turns each returned FileProp into a
		/// FileEntry with its name, attributes and size.
		/// </summary>
		public virtual IFileEntry[] listing( string filter ) {
			
			LOG.assertNotNull( m_fileStore , "m_fileStore" );
			
			try
			{
				Oca.FileStore.FileProp[] resultListing = m_fileStore.listing(filter);

				// Both a null and an empty result from the store make this method return null
				// rather than an empty array, so callers must check for null.
				if(resultListing != null && resultListing.Length > 0) {
					IFileEntry[] listing = new FileEntry[resultListing.Length];
					for(int i=0; i < resultListing.Length; i++) {
						listing[i] = new FileEntry( resultListing[i].m_filename,
                                                    resultListing[i].m_attr,
                                                    resultListing[i].m_size );
					} // of for( i )
					return listing;
				} else {
					return null;
				}
			} catch(Oca.oca_abuse e) {
				throw( SDKException.map( e ));
			} catch(corba.SystemException e) {
				throw( SDKException.map( e ));
			}
		}

		/// <summary>
		/// Check whether a file or directory exists in the file store
		/// </summary>
		/// <param name="fileurl">The resource url</param>
		public virtual bool exists(string fileurl) {
			try {
				return m_fileStore.exists(fileurl);
			} catch(Oca.oca_abuse e) {
				throw( SDKException.map(e) );
			} catch(corba.SystemException e) {
				throw( SDKException.map(e) );
			}
		}

		/// <summary>
		///  Returns a file repository object for a given frs path
		/// </summary>
		/// <param name="fileurl">Relative FRS file path.</param>
		/// <returns>A repository object instance.</returns>
		public virtual IFileRepositoryObject get_Renamed(string fileurl)
		{
			// No remote call happens here; the object is created read-only and queries the store
			// lazily when its properties are read.
			return new FileRepositoryObject(m_fileStore, fileurl, FileRepositoryObject.CE_FR_READ);
		}
		public virtual IFileRepositoryObject checkout(string fileurl)
		{
			// The two mode flags are combined with a bitwise OR, so the returned object reports
			// itself as both readable and writable.
			return new FileRepositoryObject(m_fileStore, fileurl, (FileRepositoryObject.CE_FR_READ | FileRepositoryObject.CE_FR_WRITE));
		}
        #endregion

		#region Put

		/// <summary>
		/// Uploads a local file; if destPath ends with the separator it is treated as a folder and
		/// the source file name is appended, for example "reports/" with "a.rpt" becomes
		/// "reports/a.rpt".
		/// </summary>
		public virtual IFileTx put(string filename, string destPath) {
            Ftp.FileSeqWriter writer = null;
			try {
                LOG.assertLog( destPath != null && destPath.Length > 0 , "Assertion failed");
				
				FileInfo   srcFile = new FileInfo( filename );
				// A local directory cannot be uploaded, so its name is rejected as an invalid
				// argument before any remote call.
				if (Directory.Exists( srcFile.FullName )) {
					throw new SDKException.InvalidArgumentException( filename );
				}
				// if it is a directory check that the file name has no already
				// been specified ?
				if( isDirectory( destPath ) ) {
					// Plain string concatenation, so the folder path must already end with the
					// separator, which isDirectory guarantees here.
					destPath =  destPath + srcFile.Name;
				}

				corba.StringHolder fileid = new corba.StringHolder();
                // The store is told the local file's length up front and fills fileid with the
                // identifier it assigns to the new file.
                writer = m_fileStore.put( destPath , SupportClassSDK.FileLength( srcFile ) , fileid );
                LOG.assertNotNull( writer , "writer" );
                // Policies are applied before the writer is handed to the transaction, and the
                // reassigned writer is the one that is used from here on.
                writer = FileTxHelper.setWriterPolicies( writer );

				string newFileid = fileid.value_Renamed;
				// Only opens the transfer; the returned PutFileTx holds the writer, local file and
				// new id for the caller to carry out.
				return new PutFileTx( writer, filename, srcFile, newFileid);

			} catch(Oca.oca_abuse e) {
                // Frees a writer that was already opened on the store so a failed call does not
                // leave it held open.
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ));
			} catch(corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ) );
			}
		}

        /// <summary>
        /// Shared by the stream and byte-array put overloads; the destination must name a file, so
        /// a path ending with the separator is rejected.
        /// </summary>
        private IFileTx putStreamHelper( Stream stream , long size , string destFilePath ) {
            Ftp.FileSeqWriter writer = null;
			try {
                LOG.assertLog( destFilePath != null && destFilePath.Length > 0 , "Assertion failed");
	
				if( !isFile( destFilePath ) ) {
					throw new SDKException.InvalidArgumentException( destFilePath );
				}

				corba.StringHolder fileid = new corba.StringHolder();
                writer = m_fileStore.put( destFilePath , size , fileid );
                LOG.assertNotNull( writer , "writer" );
                writer = FileTxHelper.setWriterPolicies( writer );

				string newFileid = fileid.value_Renamed;

				// Stream may be null
				if (stream == null) {
					// A null stream becomes an empty MemoryStream so PutStreamTx always receives a
					// stream.
					stream = new MemoryStream();
				}
				return new PutStreamTx( writer , stream , newFileid );
			} catch(Oca.oca_abuse e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ));
			} catch(corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ) );
			}
		}
		/// <summary>
		/// The array's length becomes the size announced to the store.
		/// </summary>
		public virtual IFileTx put(byte[] stream, string destFilePath) {
			return ( putStreamHelper(new MemoryStream(stream), stream.Length, destFilePath) );
		}
		public virtual IFileTx put(long size, string destFilePath) {
            return ( putStreamHelper(new MemoryStream(), size, destFilePath) );
		}
		public virtual IFileTx put(long size, Stream stream, string destFilePath) {
            return ( putStreamHelper(stream, size, destFilePath) );
		}
        #endregion

        #region PutUnique
        /// <summary>
        /// Uploads a local file under a name the store makes unique inside destFolderPath, which
        /// must end with the separator.
        /// </summary>
        public virtual IFileTx putUnique( string filename , string destFolderPath , string prefix , string ext) {
            Ftp.FileSeqWriter writer = null;
			try {
                LOG.assertLog( destFolderPath != null && destFolderPath.Length > 0 , "Assertion failed");
				FileInfo   srcFile = new FileInfo( filename );
				if (Directory.Exists( srcFile.FullName )) {
					throw new SDKException.InvalidArgumentException( filename );
				}

				if (isFile( destFolderPath )) {
					throw new SDKException.InvalidArgumentException( destFolderPath );
				}

				if (prefix == null) {
					// A null prefix becomes the empty string before it is sent to the store.
					prefix = "";
				}
			    if (ext == null) {
					string fname = srcFile.Name;
					// When no extension is given, it is taken from the last dot of the source
					// name, dot included, for example "a.v2.rpt" gives ".rpt" and "README" gives
					// the empty string.
					int index = fname.LastIndexOf(".");
					if (index == -1)
						ext = "";
					else
						ext = fname.Substring(index); // include '.'
                }
                
				
				corba.StringHolder fileid = new corba.StringHolder();
                long size = SupportClassSDK.FileLength( srcFile );
                // The store chooses the final name from the folder, prefix and extension, and
                // returns its id through fileid.
                writer = m_fileStore.putUnique( destFolderPath , prefix , ext , size , fileid );
                LOG.assertNotNull( writer , "writer" );
                writer = FileTxHelper.setWriterPolicies( writer );

				string newFileid = fileid.value_Renamed;
				return new PutFileTx( writer  , filename, srcFile , newFileid );

			} catch(Oca.oca_abuse e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ));
			} catch(corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ));
			}
		}

        /// <summary>
        /// Stream counterpart of putUnique; with no local file to take an extension from, a null
        /// ext simply becomes the empty string.
        /// </summary>
        private IPutStreamTx putUniqueStreamHelper( Stream stream , long size , string destFolderPath , string prefix , string ext )
        {
            Ftp.FileSeqWriter writer = null;
			try {
                LOG.assertLog( destFolderPath != null && destFolderPath.Length > 0 , "Assertion failed");

				if (isFile( destFolderPath )) {
					throw new SDKException.InvalidArgumentException( destFolderPath );
				}
				
				if (prefix == null)	{
					prefix = "";
				}
				
				if (ext == null) {
					ext = "";
				}

				corba.StringHolder fileid = new corba.StringHolder();
                writer = m_fileStore.putUnique( destFolderPath , prefix , ext , size , fileid );
                LOG.assertNotNull( writer , "writer" );
                writer = FileTxHelper.setWriterPolicies( writer );

				string newFileid = fileid.value_Renamed;

				if (stream == null)	{
					stream = new MemoryStream();
				}
				return new PutStreamTx( writer , stream , newFileid );
			} catch(Oca.oca_abuse e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ));
			} catch(corba.SystemException e) {
                if( null != writer ) {
                    FileTxHelper.releaseTx( writer );
                }
				throw( SDKException.map( e ) );
			}
        }

		/// <summary>
		/// The array is wrapped in a MemoryStream and its length is used as the declared size.
		/// </summary>
		public virtual IFileTx putUnique(byte[] stream, string destFolderPath, string prefix, string ext) {
				return ( putUniqueStreamHelper(new MemoryStream(stream), stream.Length, destFolderPath, prefix, ext) );
		}
		public virtual IFileTx putUnique(long size, string destFolderPath, string prefix, string ext) {
				return ( putUniqueStreamHelper(new MemoryStream(), size, destFolderPath, prefix, ext) );
		}
		public virtual IPutStreamTx putUnique(long size, Stream stream, string destFolderPath, string prefix, string ext) {
				return ( putUniqueStreamHelper(stream, size, destFolderPath, prefix, ext) );
		}
		#endregion

		#region remove and copy
        /// <summary>
        /// Returns a RemoveFileTx bound to the shared store; a null fileurl throws
        /// NullReferenceException at ToString before any transaction is built.
        /// </summary>
        public virtual IFileTx remove(string fileurl) 
        {
            return new RemoveFileTx(m_fileStore, fileurl.ToString());
        }

        /// <summary>
        /// Only the file path part of the parsed source URL is passed on; destPath is used as
        /// given, and bReplace is handed through to CopyFileTx.
        /// </summary>
        public virtual IFileTx copy(string srcFrsPath, string destPath, bool bReplace)
        {			
			try {
				FrsURL url = new FrsURL(srcFrsPath);
				return new CopyFileTx(m_fileStore, url.FilePath, destPath, bReplace);
			} catch(Lib.Exception.SILibException e) {
				// A source path that FrsURL cannot parse is reported as a URI format error that
				// carries the original path.
				throw( new SDKException.UriFormatException(srcFrsPath, e) );
			}
        }
		#endregion

        #region File type helpers
        /// <summary>
        /// Looks only at the last character, so an empty path would index -1 and throw
        /// IndexOutOfRangeException; the put helpers assert a non-empty path first.
        /// </summary>
        private bool isDirectory(string path) {
			return ( path[ (path.Length-1) ] == FRS_PATH_SEPARATOR );
		}

        private bool isFile(string path) {
			return ( !isDirectory( path ) );
		}
        #endregion

		/// <summary>
		/// Shared by all instances of this class for assertions and trace output.
		/// </summary>
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(FileRepository).FullName);

        #region Helper factory
        /// <summary>
        /// Passed to the service manager so it can build stub helpers for the FileStoreV2 service;
        /// it keeps a reference back to the repository that created it.
        /// </summary>
        private class FileRepositoryHelperFactory : IHelperFactory {
            private FileRepository enclosingInstance;

            public FileRepositoryHelperFactory(FileRepository enclosingInstance) {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(FileRepository enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }
            public FileRepository EnclosingInstance {
                get {
                    return enclosingInstance;
                }
            }
            /// <summary>
            /// Each call creates a new stub helper tied to this factory.
            /// </summary>
            public virtual IStubHelper makeHelper() {
                return new FileRepositoryStubHelper(this);
            }

            private class FileRepositoryStubHelper : AbstractStubHelper {
                private FileRepositoryHelperFactory enclosingInstance;

                public FileRepositoryStubHelper(FileRepositoryHelperFactory enclosingInstance) {
                    InitBlock(enclosingInstance);
                }
                private void InitBlock(FileRepositoryHelperFactory enclosingInstance) {
                    this.enclosingInstance = enclosingInstance;
                }
                public FileRepositoryHelperFactory EnclosingInstance {
                    get {
                        return enclosingInstance;
                    }
                }
                /// <summary>
                /// Turns the generic CORBA object into a FileStore reference through the generated
                /// helper.
                /// </summary>
                public override object narrow(corba.Object obj) {
                    return Oca.FileStore.FileStoreHelper.narrow(obj);
                }
                /// <summary>
                /// Releasing expects the object produced by narrow and frees it on the remote side.
                /// </summary>
                public override void release(object obj) {
                    ((Oca.FileStore.FileStoreOperations)obj).free();
                }
            }
        }
        #endregion
    }

    #region Integration with factory
    /// <summary>
    /// OCCA Factory
    /// </summary>
    internal class FileRepositoryFactory : IOccaFactory {
        /// <summary>
        /// Created on first access to Factory and reused after that.
        /// </summary>
        private static FileRepositoryFactory _singleton;
        public static FileRepositoryFactory Factory {
            get {
                // Locking on the type makes concurrent first calls agree on a single instance.
                lock (typeof(FileRepositoryFactory)) {
                    if (_singleton == null) {
                        _singleton = new FileRepositoryFactory();
                    }
                    return _singleton;
                }
            }
        }
        private FileRepositoryFactory() { }

        #region IOccaFactory Members
        /// <summary>
        /// Each call connects afresh; nothing is cached per server or session.
        /// </summary>
        public object MakeOcca(string server, ISecuritySession session) {
            return new FileRepository(server, session);
        }
        #endregion

        /// <summary>
        /// Separate logger for the factory, named after its own type.
        /// </summary>
        private static readonly ILogger LOG = TraceManager.getLogger(typeof(FileRepositoryFactory).FullName);
    }
    #endregion
}
