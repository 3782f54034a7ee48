/*
 * Wraps a local file staged for upload through an IFileTx, exposing its path, lazily opened read
 * and write streams, and its length. Both constructors share initialize, which derives the display
 * name, subdirectory and prefix from the transaction's destination path. Commit finishes the
 * transaction and can delete the local copy; Abort discards the transaction. Each runs at most
 * once, because both clear m_fileTx.
 */
using System;
using System.IO;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using SystemException = System.Exception;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	internal class LocalFile : ILocalFile
	{
		/// <summary>
		/// Built on first use unless the FileInfo constructor supplied one.
		/// </summary>
		public virtual FileInfo File
		{
			get
			{
				if (m_file == null)
				{
					m_file = new FileInfo(m_localFile);
				}
				return m_file;
			}
		}
		/// <summary>
		/// FileMode.Create truncates an existing file; the stream is opened once and reused, and
		/// nothing in this class closes it.
		/// </summary>
		public virtual Stream OutputStream
		{
			get
			{
				if (m_out == null)
				{
					m_out = new FileStream(File.FullName, FileMode.Create);
				}
				return m_out;
			}
		}
		public virtual Stream InputStream
		{
			get
			{
				if (m_in == null)
				{
					m_in = new FileStream(File.FullName, FileMode.Open, FileAccess.Read);
				}
				return m_in;
			}
		}
		public virtual string Name
		{
			get
			{
				return m_name;
			}
		}
		public virtual long Size
		{
			get
			{
				return File.Length;
			}
		}
		internal virtual string DestSubDir
		{
			get
			{
				return m_destSubDir;
			}
		}
		internal virtual string DestPrefix
		{
			get
			{
				return m_destPrefix;
			}
		}
		private string m_localFile;
		private FileInfo m_file;
		private Stream m_out;
		private Stream m_in;
		private IFileTx m_fileTx;
		private string m_name;
		private string m_destSubDir;
		private string m_destPrefix;
		private bool m_deleteLocalFile;
		internal LocalFile(string localFile, IFileTx fileTx, bool deleteLocalFile, string subDir, string prefix)
		{
			m_localFile = localFile;
			
			initialize(fileTx, deleteLocalFile, subDir, prefix);
		}
		
		internal LocalFile(FileInfo file, IFileTx fileTx, bool deleteLocalFile, string subDir, string prefix)
		{
			m_localFile = file.FullName;
			m_file = file;
			
			initialize(fileTx, deleteLocalFile, subDir, prefix);
		}
		
		/// <summary>
		/// For destination "reports/daily/r1.pdf", subDir "Daily" is lowered to "daily". The
		/// directory "reports/daily" ends with it, so the name becomes "daily/r1.pdf". A prefix "R"
		/// lowered to "r" matches the file name "r1.pdf". The destination itself is not lowered, so
		/// "Reports/Daily" would not match.
		/// </summary>
		private void  initialize(IFileTx fileTx, bool deleteLocalFile, string subDir, string prefix)
		{
			m_fileTx = fileTx;
			m_destSubDir = null;
			m_destPrefix = null;
			
			string destFilePath = (string) m_fileTx.Destination;
			int index = destFilePath.LastIndexOf("/");
			string destFileName;
			if (index == - 1)
			{
				destFileName = destFilePath;
				m_name = destFileName;
			}
			else
			{
				destFileName = destFilePath.Substring(index + 1);
				m_name = destFileName;
				string destFileDir = destFilePath.Substring(0, (index) - (0));
				if (subDir != null && !subDir.Equals(""))
				{
					// normalize the parameters 
					subDir = subDir.ToLower();
					
					// check that destFilePath ends with the subdirecrory name in subDir
					if (destFileDir.EndsWith(subDir))
					{
						// set m_destSubDir and modify m_name 
						m_destSubDir = subDir;
						m_name = subDir + '/' + m_name;
					}
				}
			}
			if (prefix != null && !prefix.Equals(""))
			{
				// normalize the parameters 
				prefix = prefix.ToLower();
				
				// check that destFileName starts with the prefix
				if (destFileName.StartsWith(prefix))
				{
					// set m_destPrefix 
					m_destPrefix = prefix;
				}
			}
			
			m_deleteLocalFile = deleteLocalFile;
		}
		
		public virtual string getLocalFile()
		{
			return m_localFile;
		}
		
		/// <summary>
		/// The transaction is committed before the local path is deleted. Deletion handles either a
		/// file or a directory, and FileCleaner is told only when something was actually deleted.
		/// </summary>
		public virtual void  Commit()
		{
			if (m_fileTx != null)
			{
				m_fileTx.commit();
				// Clean up the local file
				FileInfo tmpFile = new FileInfo(m_localFile);
				if (m_deleteLocalFile)
				{
					bool succ = false;
					if (System.IO.File.Exists(tmpFile.FullName))
					{
						System.IO.File.Delete(tmpFile.FullName);
						succ = true;
					}
					else if (Directory.Exists(tmpFile.FullName))
					{
						Directory.Delete(tmpFile.FullName);
						succ = true;
					}
					
					if (succ)
					{
						FileCleaner.unregisterCleanupTarget(tmpFile.FullName);
					}
				}
				
				m_fileTx = null;
			}
		}
		
		/// <summary>
		/// SDKException from destroy is ignored, and m_fileTx is cleared either way, so a later
		/// Commit does nothing; the local file is left in place.
		/// </summary>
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
	}
}
