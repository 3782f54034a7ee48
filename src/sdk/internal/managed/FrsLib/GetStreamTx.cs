using System;
using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// Inner class for getting Stream from the File Repository Server
	/// </summary>
	internal class GetStreamTx : IFileTx 
	{
		private FileSeqReader m_reader;
		private byte[] m_stream;
		private System.String m_name;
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
				return this.m_stream;
			}
		}

		#endregion IFileTx Members

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frsPath"> File name</param>
		/// <param name="stream"> Supplied out stream</param>
		/// <param name="reader"> FileSeqReader object</param>
		internal GetStreamTx(FileSeqReader reader, System.String frsPath, byte[] stream)
		{
			m_reader = reader;
			m_stream = stream;
			m_name = frsPath;
			m_notCommitted = true;

		}

		/// <summary>
		/// Read the content from the File Repository into the supplied buffer.
		/// </summary>
		/// <returns> The filled buffer is returned</returns>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.FileRead">Write to local file encountered a problem.</exception>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.Internal"> Internal error.</exception>
		public virtual System.Object commit()
		{
			if (m_notCommitted)
			{
			    FileTxHelper.getStream(m_stream, m_reader);
				FileTxHelper.cleanupTx(m_reader);
				byte[] result = m_stream;
				m_stream = null;
				m_reader = null;
				m_notCommitted = false;
                return result;
			}
            return null;
		}

		/// <summary>
		/// If not committed, releases the reader.
		/// </summary>
		public virtual void destroy()
		{
			if (m_reader != null)
			{
				FileTxHelper.releaseTx(m_reader);
				m_reader = null;
				m_stream = null;
				m_notCommitted = false;
			}
		}
	}
}
