using System;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;
using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using System.IO;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// Inner class for getting a file from the Enterprise.FileRepository Server
	/// Returns a local path when done.
	/// </summary>
	internal class GetFileTx : IFileTx 
	{
		private FileSeqReader m_reader;
		private System.IO.FileInfo m_file;
		private System.String m_name;
		private System.String m_localFileName;
		private bool m_notCommitted;

		#region IFileTx Members

		public virtual System.Object Source
		{
			get
			{
				return this.m_name;
			}
		}

		public virtual System.Object Destination
		{
			get
			{
				return this.m_localFileName;
			}
		}

		#endregion IFileTx Members

		//
		// Constructor
		//
		internal GetFileTx(FileSeqReader reader, System.String frsPath, System.IO.FileInfo file)
		{
			m_reader = reader;
			m_file = file;
			m_name = frsPath;
			m_notCommitted = true;

			// Try to get full local path. Continue on failure
			try
			{
				m_localFileName = file.FullName;
			}
			catch (System.IO.IOException) {}
		}

		//
		// Methods
		//
		/// <summary>
		/// Transfers the contents from the FRS into the local file
		/// if not done yet.
		/// </summary>
		/// <returns>Full path of the local file</returns>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.FileRead">Write to local file encountered a problem.</exception>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.Internal"> Internal error.</exception>
		public virtual System.Object commit()
		{
			if (m_notCommitted)
			{
				try
				{
					FileTxHelper.getFile(m_file, m_reader);
				}
				catch (System.IO.IOException e)
				{
					throw new SDKException.FileReadException(m_name, e);
				}
				FileTxHelper.cleanupTx(m_reader);
				m_reader = null;
				m_notCommitted = false;
			}
			if (m_file != null)
			{
				try
				{
					return m_file.FullName;
				}
				catch (System.IO.IOException)
				{
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// If commit has been called, then cleanupTx has
		/// been called to destroy the reader. If not committed, call releaseTx
		/// here to free resources.
		/// </summary>
		public virtual void destroy()
		{
			if (m_reader != null)
			{
				FileTxHelper.releaseTx(m_reader);
				m_reader = null;
				m_file = null;
				m_notCommitted = false;
			}
		}
	}
}
