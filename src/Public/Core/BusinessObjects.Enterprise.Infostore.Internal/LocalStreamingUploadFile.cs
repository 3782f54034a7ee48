/*
 * Accepts upload content in pieces through a put-stream transaction, keeps a running byte total,
 * and reports it to the size listener after each piece. Commit or Abort then end the transaction.
 * The name, subdirectory and prefix are taken from the destination path, lowering only the
 * supplied subdirectory and prefix before matching.
 */
using System;
using System.IO;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Properties;
using SystemException = System.Exception;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	public class LocalStreamingUploadFile:IStreamingUploadFile, IFile
	{
		public string Name
		{
			get
			{
				return m_name;
			}
			
		}
		public long Size
		{
			get
			{
				return m_fileSize;
			}
			
		}
		private IFileSizeListener m_listener;
		private long m_fileSize = 0;
		/// <summary>
		/// Slot used with the listener; each updateSize call returns the index to pass next time.
		/// </summary>
		private int m_index = 0;
		private IFileTx m_fileTx;
		private string m_name;
		private string m_destSubDir;
		private string m_destPrefix;
		internal LocalStreamingUploadFile(IFileTx fileTx, string prefix, string subdir, IFileSizeListener listener, int index)
		{
			m_fileTx = fileTx;
			m_listener = listener;
			m_index = index;
			m_fileSize = 0;
			
			initialize(prefix, subdir);
		}

		/// <summary>
		/// Casts the transaction without checking it and adds the byte count it returns. For
		/// example, pieces returning 4096 and then 100 give Size 4196.
		/// </summary>
		public long putContent(System.IO.Stream stream)
		{
			long ret = ((IPutStreamTx) m_fileTx).putContent(stream);
			m_fileSize += ret;
			m_index = m_listener.updateSize(m_index, this, m_fileSize);
			
			return ret;
		}
		
		private void  initialize(string prefix, string subdir)
		{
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
				if (subdir != null && !subdir.Equals(""))
				{
					// normalize the parameters 
					subdir = subdir.ToLower();
					
					// check that destFilePath ends with the subdirecrory name in subDir
					if (destFileDir.EndsWith(subdir))
					{
						// set m_destSubDir and modify m_name 
						m_destSubDir = subdir;
						m_name = subdir + '/' + m_name;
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
		
		/// <summary>
		/// A null array writes nothing and counts as success.
		/// </summary>
		public bool putContent(byte[] stream)
		{
			bool ret;
			if (stream == null)
			{
				ret = true;
			}
			else
			{
				ret = putContent(stream, 0, stream.Length);
			}
			
			return ret;
		}
		
		/// <summary>
		/// Returns false once the transaction has ended or when it is not a put-stream. Otherwise
		/// the requested length, not a returned count, is added to the total before the listener is
		/// updated.
		/// </summary>
		public bool putContent(byte[] stream, int offset, int length)
		{
			bool ret;
			if (stream == null)
			{
				ret = true;
			}
			else if (m_fileTx == null)
			{
				ret = false;
			}
			else if (!(m_fileTx is IPutStreamTx))
			{
				ret = false;
			}
			else
			{
				((IPutStreamTx) m_fileTx).putContent(stream, offset, length);
				m_fileSize += length;
				m_index = m_listener.updateSize(m_index, this, m_fileSize);
				ret = true;
			}
			
			return ret;
		}
		
		/// <summary>
		/// After Commit, the byte-array putContent overloads return false, because m_fileTx is
		/// null.
		/// </summary>
		public void  Commit()
		{
			if (m_fileTx != null)
			{
				m_fileTx.commit();
				
				m_fileTx = null;
			}
		}
		
		public void  Abort()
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
		
		public string getDestSubDir()
		{
			return m_destSubDir;
		}
		
		public string getDestPrefix()
		{
			return m_destPrefix;
		}
	}
}
