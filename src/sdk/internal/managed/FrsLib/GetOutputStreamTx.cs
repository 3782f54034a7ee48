using System;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;
using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using System.IO;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// Class for getting a file from the File Repository Server in the 
	/// form of an OutputStream.
	/// The OutputStream is returned by commit()
	/// </summary>
	public class GetOutputStreamTx : IGetStreamTx, IFileTx
	{
		private FileSeqReader m_reader;
		private System.IO.Stream m_stream;
		private System.String m_name;
		private bool m_notCommitted;
		private long m_size;
    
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

		public virtual long Size 
		{
			get
			{
				return m_size;
			}
		}

		#endregion IFileTx Members

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="frsPath"> File name</param>
		/// <param name="stream"> Supplied out stream</param>
		/// <param name="reader"> FileSeqReader object</param>
		internal GetOutputStreamTx(FileSeqReader reader, System.String frsPath, System.IO.Stream stream)
		{
			m_reader = reader;
			m_stream = stream;
			m_name = frsPath;
			m_notCommitted = true;
		}

		/// <summary>
		/// Get output stream from the FRS
		/// </summary>
		/// <returns> The output stream is returned</returns>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.FileRead">Write to local file encountered a problem.</exception>
		/// <exception cref="com.businessobjects.erom.sdk.common.SDKException.Internal"> Internal error.</exception>
		public virtual System.Object commit()
		{
			if (m_notCommitted)
			{
				try
				{
				    m_size = FileTxHelper.getStream(m_stream, m_reader);
				}
				catch (System.IO.IOException e)
				{
					throw new SDKException.FileReadException(m_name, e);
				}
				FileTxHelper.cleanupTx(m_reader);
				Stream result = m_stream;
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
