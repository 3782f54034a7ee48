/*
 * Represents a repository file created by copying an existing repository object to a new path.
 * initialize starts the copy transaction and builds the new URL from the source's host and the
 * destination path, and Commit or Abort settle the copy. The download and overwrite methods return
 * false, and the streaming members and LocalFilePath throw.
 */
using System;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	internal class NewRemoteFile:IRemoteFile
	{
		public virtual string URL
		{
			get
			{
				return m_newFileURL.ToString();
			}
			
		}
		public virtual string FilePath
		{
			get
			{
				return m_newFileURL.FilePath;
			}
		}

		/// <summary>
		/// Zero means unknown; in that case the size is read from the source object and cached.
		/// </summary>
		public virtual long Size
		{
			get
			{
				if (m_size == 0)
				{
					m_size = m_fileObject.Size;
				}
				return m_size;
			}
		}

		public virtual string RootPath
		{
			get
			{
				return m_rootPath;
			}
		}

		public virtual string LocalFilePath
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Name is the last segment after the final "/" of the URL, or the whole URL when it has no
		/// slash.
		/// </summary>
		public virtual string Name
		{
			get
			{
				string path = URL;
				int index = path.LastIndexOf("/");
				string filename;
				if (index == - 1)
				{
					filename = path;
				}
				else
				{
					filename = path.Substring(index + 1);
				}
				return filename;
			}
		}
		public virtual IStreamingFile StreamingFile
		{
			get
			{
				throw new System.InvalidOperationException();
			}
		}

		private IFileTx m_fileTx;
		private FrsURL m_newFileURL;
		private long m_size;
		private string m_rootPath;
		private IFileRepositoryObject m_fileObject;
		internal NewRemoteFile()
		{
		}
		
		/// <summary>
		/// Must run before URL, FilePath or Size are read, since they use fields set here. A
		/// SILibException from the copy or the URL parsing is rethrown as UriFormatException naming
		/// destFilePath.
		/// </summary>
		internal virtual void  initialize(IFileRepositoryObject fileObject, string destFilePath, long fileSize)
		{
			try
			{
				m_fileTx = fileObject.copy(destFilePath);
				FrsURL srcFileURL = new FrsURL(fileObject.URL);
				m_newFileURL = new FrsURL(srcFileURL.Host, destFilePath);
				m_size = fileSize;
				m_fileObject = fileObject;
				m_rootPath = fileObject.RootPath;
			}
			catch (SILibException e)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.UriFormatException(destFilePath, e);
			}
		}
		
		public virtual bool download(string localFile)
		{
			return false;
		}
		
		public virtual bool download(Byte[] stream)
		{
			return false;
		}
		
		public virtual bool overwrite(string localFile)
		{
			return false;
		}
		
		public virtual bool overwrite(Byte[] stream)
		{
			return false;
		}
		
		/// <summary>
		/// Commits the copy once; later calls and Abort do nothing.
		/// </summary>
		public virtual void  Commit()
		{
			if (m_fileTx != null)
			{
				m_fileTx.commit();
				m_fileTx = null;
			}
		}
		
		public virtual void  Abort()
		{
			if (m_fileTx != null)
			{
				try
				{
					try
					{
						m_fileTx.destroy();
					}
					catch (SDKException)
					{
					}
				}
				finally
				{
					m_fileTx = null;
				}
			}
		}

		public virtual IStreamingDownloadFile getStreamingDownloadFile(int chunkSize)
		{
			throw new SDKException.InvalidOperationException();
		}

		public virtual IStreamingUploadFile getStreamingUploadFile()
		{
			throw new SDKException.InvalidOperationException();
		}

		public virtual IStreamingUploadFile getStreamingUploadFile(long size)
		{
			throw new SDKException.InvalidOperationException();
		}
	}
}
