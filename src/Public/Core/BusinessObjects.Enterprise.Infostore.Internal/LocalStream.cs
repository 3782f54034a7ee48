/*
 * Like LocalFile but backed only by an IFileTx with no local file: File, OutputStream and
 * getLocalFile throw NotSupportedException. InputStream returns m_in, which starts null and is not
 * assigned here. The name, subdirectory and prefix are derived from the transaction's destination
 * path, and Commit or Abort end the transaction once.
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
	internal class LocalStream:ILocalFile
	{
		public virtual FileInfo File
		{
			get
			{
				throw new NotSupportedException();
			}
			
		}
		public virtual Stream OutputStream
		{
			get
			{
				throw new NotSupportedException();
			}
			
		}
		public virtual Stream InputStream
		{
			get
			{
				return m_in;
			}
			
		}
		private Stream m_in = null;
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
				throw new System.Exception();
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
		private IFileTx m_fileTx;
		private string m_name;
		private string m_destSubDir;
		private string m_destPrefix;
		/// <summary>
		/// fileTx must be non-null, since its Destination is read at once. A destination without
		/// "/", e.g. "r1.pdf", keeps the bare name and skips the subdirectory check. The prefix is
		/// still tested against that name.
		/// </summary>
		internal LocalStream(IFileTx fileTx, string subDir, string prefix)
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
		}
		
		public virtual string getLocalFile()
		{
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Commits once; clearing m_fileTx makes repeat calls and a later Abort no-ops.
		/// </summary>
		public virtual void  Commit()
		{
			if (m_fileTx != null)
			{
				m_fileTx.commit();
				m_fileTx = null;
			}
		}
		
		/// <summary>
		/// SDKException from destroy is swallowed, and the transaction is dropped even if another
		/// exception escapes.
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
