using System;
using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using System.IO;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// Inner class for putting a file into the File Repository.
	/// </summary>
	internal class PutFileTx : IFileTx
	{
		#region IFileTx Members

		public virtual System.Object Source
		{
			get
			{
				return this.m_srcPath;
			}
		}

		public virtual System.Object Destination
		{
			get
			{
				return this.m_destPath;
			}
		}

		#endregion IFileTx Members

		private System.String m_srcPath;
		private System.String m_destPath;
		private FileSeqWriter m_writer;
		private FileInfo m_file;
		private bool m_notCommitted;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="writer"> FileSeqWriter object</param>
		/// <param name="srcPath"> Source path</param>
		/// <param name="file"> Local file</param>
		/// <param name="destPath"> Destination path</param>
		internal PutFileTx(FileSeqWriter writer, System.String srcPath, FileInfo file, System.String destPath)
		{
			m_file = file;
			m_writer = writer;
			m_srcPath = srcPath;
			m_notCommitted = true;
			m_destPath = destPath;
		}

		/// <summary>
		/// Transfer file to the Repository using the supplied FileSeqWriter object.
		/// </summary>
		/// <returns> Destination path.</returns>
		/// <throws>  SDKException.FileWrite Write to file encountered a problem. </throws>
		/// <throws>  SDKException.Internal Internal error. </throws>
		public virtual System.Object commit()
		{
			if (m_notCommitted)
			{
				try
				{
					FileTxHelper.putFile(m_file, m_writer);
				    FileTxHelper.cleanupTx(m_writer);
					m_writer = null;
					m_notCommitted = false;
				}
				catch (System.IO.IOException e)
				{
					throw new SDKException.FileWriteException(m_destPath, e);
				}
			}
			return m_destPath;
		}

		/// <summary>
		/// If commit has been called, then cleanupTx has
		/// been called to destroy the writer. If not committed, call releaseTx
		/// here to free resources.
		/// </summary>
		public virtual void destroy()
		{
			if (m_writer != null)
			{
				FileTxHelper.releaseTx(m_writer);
				m_writer = null;
				m_notCommitted = false;
			}
		}
	}
}
