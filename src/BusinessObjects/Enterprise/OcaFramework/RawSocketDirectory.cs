using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Collections;


namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Represents a Directory implementation that talks to CMS Server's socket listener directly.
	/// </summary>	
	public class RawSocketDirectory : IDirectory
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(RawSocketDirectory).FullName);

		///<summary>
		/// returns list of servers guaranteed to posses the specified service
		/// </summary>
		public virtual IPropertyBag[] find(ServerSpec spec, String uri, String propIDs, int mode)
		{
			// Only spec fields are used to locate the server; uri appears only in the debug line,
			// and propIDs and mode are not read.
			String svr = spec.APS;
			String target = spec.Name;
			String kind = spec.Kind;
			
			String iorString = null;

			if (LOG.isDebugEnabled())
				LOG.debug("find(): svr=" + svr + ",target=" + target + ",kind=" + kind + ",uri=" + uri);						

			// Resolve cms name to ip address:port
			String hostName = svr;
			int p = ServerSpec.DEFAULT_PORT;
			// "host:port" splits at the first colon, so "hostA:6400" connects to hostA on 6400.
			// Without a colon, DEFAULT_PORT is used.
			int i = svr.IndexOf(':');
			if (i != - 1)
			{
				hostName = svr.Substring(0, (i) - (0));
				try
				{
					p = Int32.Parse(svr.Substring(i + 1));
				}
				catch (System.FormatException e)
				{
					LOG.error("find(): svr=" + svr, e);
					throw new OCAFrameworkException.InvalidCmsPortException(svr, e);
				}
			}
			TcpClient sock = null;
			try
			{
				sock = new TcpClient(hostName, p);
			}
			catch (System.IO.IOException e)
			{
				LOG.warn("find(): hostName=" + hostName + ",svr=" + svr + ",port=" + p, e);
				throw new OCAFrameworkException.NotFoundInDirectoryException(svr, e);
			}
			catch (System.Exception e)
			{
				LOG.warn("find(): hostName=" + hostName + ",svr=" + svr + ",port=" + p, e);

				//if the host name carries a domain name, try again with
				//the short host name only
				int idx = hostName.IndexOf('.');
				if (idx == -1)
					throw new OCAFrameworkException.NotFoundInDirectoryException(svr, e);
				else
					hostName = hostName.Substring(0, idx);

				try
				{
					sock = new TcpClient(hostName, p);
				}
				catch (System.IO.IOException e2)
				{
					LOG.warn("find(): hostName=" + hostName + ",svr=" + svr + ",port=" + p, e2);
					throw new OCAFrameworkException.NotFoundInDirectoryException(svr, e2);
				}
				catch (System.Exception e2)
				{
					LOG.warn("find(): hostName=" + hostName + ",svr=" + svr + ",port=" + p, e2);
					throw new OCAFrameworkException.NotFoundInDirectoryException(svr, e2);
				}
			}
			BinaryWriter out_Renamed = null;
			BinaryReader in_Renamed = null;

			try
			{
				// Set read timeout to 10sec
				// Please note: this is the equivalent timeout setting in .Net.
				// as no one else is using this stream. I'm leaving this
				// because I am not aware of any behavioral differences in
				// SO_TIMEOUT in Java and ReceiveTimeout in .Net. 

				sock.ReceiveTimeout = 10 * 1000;

				//according to MSDN, BinaryWriter class assume a little-endian platform
				// but it doesn't really activaly do any conversion...
				out_Renamed = new BinaryWriter(sock.GetStream());
				in_Renamed = new BinaryReader(sock.GetStream());
			}
			catch (System.IO.IOException e)
			{
				LOG.warn("find(): hostName=" + hostName + ",svr=" + svr + ",port=" + p, e);

				try
				{
					sock.Close();
				}
				catch (System.IO.IOException )
				{
				}

				throw new OCAFrameworkException.NotFoundInDirectoryException(svr, e);
			}

			IPropertyBag[] propBag;

			try
			{
				try
				{
					// The kind is sent as bare ASCII bytes, with no length prefix or terminator.
					byte[] b = System.Text.Encoding.ASCII.GetBytes(kind);
				
					// Sends unmanaged service type, i.e. "InfoStore", "JobServer", etc
					out_Renamed.Write(b);
					out_Renamed.Flush();
				
					// Read length of response, converting network order bytes
					// to little-endian format
					// first four bytes is the IOR string...
					
					b = readBlock(in_Renamed);

					// The first length-prefixed block is the IOR string that is returned in the
					// result.
					iorString = System.Text.Encoding.ASCII.GetString(b);

					LOG.assertLog(iorString.StartsWith("IOR"), "find(): iorString should start with \"IOR\"");
					b = null;
                
					// Read length of response, converting network order bytes
					// to little-endian format

					// hack to bypass the CMS bind string thing until we get
					// the all clear to move everything over to the IOR format only.
					// The bind string is being pushed on the wire so that we can
					// distinguish between the bad (GOC) everyone is used to and the
					// the new shininess that is an IOR-only CMS...
					b = readBlock(in_Renamed);
					// The second block is read and dropped, so only the IOR reaches the caller.
					b = null;
				}
				catch (System.IO.IOException e)
				{
					throw new OCAFrameworkException.CmsSocketException(svr, e);
				}
			}
			finally
			{
				try
				{
					// The reader, the writer and the socket all wrap the same network stream, so
					// each close is tried on its own.
					in_Renamed.Close();
				}
				catch (System.IO.IOException)
				{
				} // try-catch

				try
				{
					out_Renamed.Close();
				}
				catch (System.IO.IOException)
				{
				} // try-catch

				try
				{
					sock.Close();
				}
				catch (System.IO.IOException)
				{
				} // try-catch
			} // try-finally

			// The result always holds exactly one bag, carrying only SI_SERVER_IOR.
			propBag = new IPropertyBag[1];

			propBag[0] = new FrameworkPropertyBag();
			((FrameworkPropertyBag)propBag[0]).SetProperty(OcaPropertyIDs.SI_SERVER_IOR, iorString);

			return propBag;			
		} // find()

		/// <summary>
		/// reads a length-prefixed block, growing the buffer only as data arrives
		/// </summary>
		private static byte[] readBlock(BinaryReader reader)
		{
			// The length arrives as a 4-byte big-endian prefix. A negative length is rejected
			// rather than read.
			int length = IPAddress.NetworkToHostOrder(reader.ReadInt32());
			if (length < 0)
				throw new IOException("invalid block length: " + length);

			MemoryStream buffer = new MemoryStream();
			// The chunk is capped at 8192 bytes, so a large claimed length is not allocated before
			// its data arrives. A length of 20000 is read as 8192, 8192 and 3616. A length of 0
			// returns an empty array.
			byte[] chunk = new byte[Math.Min(length, 8192)];
			int remaining = length;
			while (remaining > 0)
			{
				int n = reader.BaseStream.Read(chunk, 0, Math.Min(remaining, chunk.Length));
				// A stream that ends early raises EndOfStreamException, an IOException, which
				// find() reports as CmsSocketException.
				if (n <= 0)
					throw new EndOfStreamException();
				buffer.Write(chunk, 0, n);
				remaining -= n;
			}
			return buffer.ToArray();
		}
	} // RawSocketDirectory
}
