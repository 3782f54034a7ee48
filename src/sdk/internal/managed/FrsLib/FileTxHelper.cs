using System;
using System.IO;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.Enterprise.Exception;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using System.Security;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// Helper class for transferring files and streams to or from the file server
	/// </summary>
	internal class FileTxHelper 
	{
		//
		// Constants
		//

		// *** for Logging *** //
		private static readonly ILogger LOG = Log.getLogger( typeof(FileTxHelper).FullName );

		private const int partialSize = 64 * 1024; // 64k

		//
		// Static methods
		//

        // Set all polcies at once
        internal static FileSeqReader setReaderPolicies(FileSeqReader reader)
        {
            LOG.assertNotNull(reader, "reader");
            try
            {
                // Don't Compress the stream
                ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
                Any anyDontCompress = orb.create_any();
                anyDontCompress.insert_boolean(true);

                // Set buffer Size
                Any anyBufferSize = orb.create_any();
                anyBufferSize.insert_ulong(30000); // 30000 bytes chunk size

                // Set policies all at once
                Policy[] policies = new Policy[2];
                policies[0] = orb.create_policy(0x4F4F0003, anyDontCompress);
                policies[1] = orb.create_policy(0x4F4F0008, anyBufferSize);
                
                BusinessObjects.ThirdParty.OMG.CORBA.Object controlledObj = reader._set_policy_override(policies, SetOverrideType.ADD_OVERRIDE);
                
                if(controlledObj != null)
                {
                    return FileSeqReaderHelper.narrow(controlledObj);
                }
                return null;
            }
            catch (PolicyError e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }

        // Set all polcies at once
        internal static FileSeqWriter setWriterPolicies(FileSeqWriter writer)
        {
            LOG.assertNotNull(writer, "writer");
            try
            {
                // Don't Compress the stream
                ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
                Any anyDontCompress = orb.create_any();
                anyDontCompress.insert_boolean(true);

                // Set buffer Size
                Any anyBufferSize = orb.create_any();
                anyBufferSize.insert_ulong(30000); // 30000 bytes chunk size

                // Set policies all at once
                Policy[] policies = new Policy[2];
                policies[0] = orb.create_policy(0x4F4F0003, anyDontCompress);
                policies[1] = orb.create_policy(0x4F4F0008, anyBufferSize);

                BusinessObjects.ThirdParty.OMG.CORBA.Object controlledObj = writer._set_policy_override(policies, SetOverrideType.ADD_OVERRIDE);
                
                if(controlledObj != null)
                {
                    return FileSeqWriterHelper.narrow(controlledObj);
                }
                return null;
            }
            catch (PolicyError e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }

		/// <summary>
		/// Transfer the contents of the local File using the Writer.
		/// </summary>
		/// <param name="txFile"> Local File </param>
		/// <param name="writer"> FileSeqWriter </param>
		internal static void putFile(FileInfo txFile, FileSeqWriter writer)
		{
            try
            {
			    Stream inFile = null;

                try
                {
                    inFile = new BufferedStream(new FileStream(txFile.FullName, FileMode.Open, FileAccess.Read), partialSize);
				
				    byte[] buffer = new byte[partialSize];
				    int read = 0;
				    while ((read = SupportClassSDK.ReadInput(inFile, ref buffer, 0, buffer.Length)) != - 1)
				    {
					    if (read < buffer.Length)
					    {
						    byte[] tmpBuf = new byte[read];
						    System.Array.Copy(buffer, 0, tmpBuf, 0, read);
						    writer.putContent(tmpBuf);
					    }
					    else
					    {
						    writer.putContent(buffer);
					    }
				    }
                }
                finally
                {
                    if (inFile != null)
                        inFile.Close();
                }
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
		}

		/// <summary>
		/// Transfer the contents of the File from the FRS using the reader.
		/// </summary>
		/// <param name="txFile"> Name of destination file</param>
		/// <param name="reader"> FileSeqReader</param>
		internal static void getFile(FileInfo txFile, FileSeqReader reader)
		{
            try
            {
			    if (File.Exists(txFile.FullName) || Directory.Exists(txFile.FullName))
			    {
                    if (SupportClassSDK.FileLength(txFile) > 0)
                    {
				        if (File.Exists(txFile.FullName))
					        File.Delete(txFile.FullName);
				        else if (Directory.Exists(txFile.FullName))
                            Directory.Delete(txFile.FullName);
                    }
			    }
			
                Stream outFile = null;

                try
                {
                    outFile = new BufferedStream(new FileStream(txFile.FullName, FileMode.Create), partialSize);

                    while (!reader.eof())
                    {
                        byte[] contentImmediate = reader.getContentImmediate();
                        outFile.Write(contentImmediate, 0, contentImmediate.Length);
                    }
                    outFile.Flush();
                }
                finally
                {
                    if (outFile != null)
                        outFile.Close();
                }
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
		}

		/// <summary>
		/// Transfer the contents of the output stream to the server using the Writer.
		/// </summary>
		/// <param name="stream"> Output stream</param>
		/// <param name="writer"> File
		/// SeqWriter object to transfer file</param>
		internal static void putStream(byte[] stream, FileSeqWriter writer)
		{
		    putStream(stream, 0, stream.Length, writer);
		}

		/// <summary>
		/// Transfer the contents of the output stream to the server using the Writer.
		/// </summary>
		/// <param name="stream"> Output stream</param>
		/// <param name="writer"> File
		/// SeqWriter object to transfer file</param>
		internal static void putStream(byte[] stream, int offset, int length, FileSeqWriter writer)
		{
			if (stream == null)
				return ;
			if (length == 0)
				return ;

            if (offset < 0 || length < 0 || offset > stream.Length || stream.Length - offset < length || offset + length < 0)
                throw new ArgumentOutOfRangeException();

            try
            {
			    if (length < partialSize)
			    {
				    if (offset == 0 && length == stream.Length)
				    {
					    writer.putContent(stream);
				    }
				    else
				    {
					    byte[] temp = new byte[length];
					    System.Array.Copy(stream, offset, temp, 0, length);
					    writer.putContent(temp);
				    }
				    return ;
			    }
			    byte[] buf = new byte[partialSize];
			    int outstands = length;
			    int bytesInBuf = 0;
			
			    while (outstands > 0)
			    {
				    if (outstands < partialSize)
				    {
					    bytesInBuf = outstands;
					    buf = new byte[bytesInBuf];
				    }
				    else
				    {
					    bytesInBuf = partialSize;
				    }
				    System.Array.Copy(stream, offset, buf, 0, bytesInBuf);
				    writer.putContent(buf);
				
				    offset += bytesInBuf;
				    outstands -= bytesInBuf;
			    }
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }    
    
		/// <summary>
		/// Transfer the contents of the input stream to the server using the Writer.
		/// </summary>
		/// <param name="stream">Input stream. We do not seek or close the stream.</param>
		/// <param name="writer">
		/// SeqWriter object to transfer file</param>
		internal static long putStream(Stream stream, FileSeqWriter writer)
		{
            try
            {
                long totalBytesWritten = 0;
                byte[] buf = new byte[partialSize];
                int bytesInBuf;
                while ((bytesInBuf = stream.Read(buf, 0, partialSize)) != 0 && bytesInBuf != -1)
			    {
                    totalBytesWritten += bytesInBuf;
				    if (bytesInBuf == partialSize)
				    {
					    writer.putContent(buf);
				    }
				    else
				    {
					    byte[] tmpBuf = new byte[bytesInBuf];
					    System.Array.Copy(buf, 0, tmpBuf, 0, bytesInBuf);
					    writer.putContent(tmpBuf);
				    }
			    }
                return totalBytesWritten;
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }    
    
		/// <summary>
		/// Get Stream from File Server
		/// </summary>
		/// <param name="stream">Input stream. We do not seek or close the stream.</param>
		/// <param name="reader">SeqWriter object to transfer file</param>
		internal static long getStream(Stream stream, FileSeqReader reader)
		{
            try
            {
                long totalBytes = 0;
			    while (!reader.eof())
			    {                    
                    byte[] result = reader.getContentImmediate();
                    if (result != null)
				    {
                        stream.Write(result, 0, result.Length);
                        totalBytes += result.Length;
				    }
			    }
                return totalBytes;
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
		}

		/// <summary>
		/// Get the content from the server into the supplied buffer.
		/// It is assumed that the buffer is large enough for the content.
		/// </summary>
		/// <param name="stream">Buffer receiving the content.</param>
		/// <param name="reader">FileSeqReader object to transfer file</param>
		internal static void getStream(byte[] stream, FileSeqReader reader)
		{
			LOG.assertLog(stream != null && stream.Length > 0, "Assertion failed");

            try
            {
			    int offset = 0;
			    while (!reader.eof())
			    {
				    byte[] result = reader.getContentImmediate();

				    if (stream.Length - offset < result.Length)
				    {
					    throw new SDKException.StreamReadException();
				    }
				    System.Array.Copy(result, 0, stream, offset, result.Length);
				    offset += result.Length;
			    }
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }

        internal static byte[] getStream(FileSeqReader reader)
		{
            try
            {
                return reader.getContentImmediate();
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }
	
		/// <summary>
		/// Called during commit. Just flushes any remaining data 
		/// to the server and deallocates resources.
		/// </summary>
		/// <param name="writer">Writer for file</param>
		internal static void cleanupTx(FileSeqWriter writer)
		{
            try
            {
			    writer.flush();
			    writer.free();
		    }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }
	
		/// <summary>
		/// Called during commit. Just deallocates resources.
		/// </summary>
		/// <param name="reader">Reader for file</param>
		internal static void cleanupTx(FileSeqReader reader)
		{
            try
            {
			    reader.free();
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }
	
		/// <summary>
		/// Called during destroy. Just deallocates resources.
		/// Not to be called on volume on which commit() has been performed.
		/// </summary>
		/// <param name="writer">Writer for file</param>
		internal static void releaseTx(FileSeqWriter writer)
		{
            try
            {
			    writer.free();
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }
	
		/// <summary>
		/// Called during destroy. Just deallocates resources.
		/// Not to be called on volume on which commit() has been performed.
		/// </summary>
		/// <param name="reader">Reader for file</param>
		internal static void releaseTx(FileSeqReader reader)
		{
            try
            {
			    reader.free();
			    return ;
            }
            catch (oca_abuse e)
            {
                throw SDKException.map(e);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
            {
                throw SDKException.map(e);
            }
        }
	}
}
