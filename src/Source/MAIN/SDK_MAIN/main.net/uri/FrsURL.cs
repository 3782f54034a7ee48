/*
 * Represents an frs URL as a host and a file path instead of a single path string. Parsing through
 * the base constructor accepts only the exact protocol "frs" and splits "//host/path" at the first
 * slash after the host. The Path property and ToString rebuild "//" plus host plus file path. The
 * two-argument constructor sets up the same state directly and normalises the slashes.
 */
using System;
using System.Resources;
using System.IO;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	/// <summary>
	/// URI used to access the File Repository System.
	/// </summary>
	public class FrsURL : AbstractURI
	{
		public bool Valid
		{
			get
			{
				return m_host != null && m_filePath != null;
			}
		}

		static private readonly ILogger LOG = TraceManager.getLogger(typeof(FrsURL).FullName);
		
		private string m_host;
		private string m_filePath;
		private const string FRS_PROTOCOL = "frs";
		
		public string Host
		{
			get
			{
				return m_host;
			}
			set
			{
				m_host = value;
			}
		}

		
		public string FilePath
		{
			get
			{
				return m_filePath;
			}
			set
			{
				m_filePath = value;
			}
		}

		
		public override string Path
		{
			get
			{
				StringWriter sw = null;
				try
				{
					sw = new StringWriter();
					pathToString(sw, false);
				}
				catch (IOException)
				{
					// will never happen
				}

				return sw.ToString();
			}
			set
			{
				try
				{
					// Parsing starts at index 0, so value must begin with "//"; when an
					// InvalidUriException is raised, host and file path keep their old values.
					parsePath(value, 0);
				}
				catch (SILibException)
				{
				}
			}
		}

		
		public FrsURL(System.String url) : base(url)
		{}


		public FrsURL(System.String hostname, System.String filePath)
		{
			m_protocol = FRS_PROTOCOL;
			m_path = null;
			// For example, "cms1/" becomes "cms1" and "a/b.rpt" becomes "/a/b.rpt", so joining
			// host and file path neither doubles nor drops the slash.
			if (hostname.EndsWith("/"))
			{
				m_host = hostname.Substring(0, hostname.Length - 1);
			}
			else
			{
				m_host = hostname;
			}
			if (!filePath.StartsWith("/"))
			{
				m_filePath = "/" + filePath;
			}
			else
			{
				m_filePath = filePath;
			}
		}

		protected internal override int parseProtocol(System.String buffer, int start)
		{
			int next = base.parseProtocol(buffer, start);
			// The comparison is case-sensitive, so "FRS:" is rejected.
			if (m_protocol != FRS_PROTOCOL)
			{
				throw new InvalidUriException(buffer);
			}
			return next;
		}
		
		
		protected internal override int parsePath(System.String buffer, int start)
		{
			/* begin slash-slash protocol name*/ 
			if (buffer[start] != '/' || buffer[start + 1] != '/')
			{
				throw new InvalidUriException(buffer);
			}

			int slash = buffer.IndexOf('/', start + 2);
			if (slash < 0)
			{
				throw new InvalidUriException(buffer);
			}
			m_host = buffer.Substring(start + 2, (slash) - (start + 2));
			m_filePath = buffer.Substring(slash);
			m_path = null;
			// Returning the full length leaves no text for the properties parser.
			return buffer.Length;
		}

		
		protected internal override void pathToString(StringWriter path, bool hasProperties)
		{
			path.Write("//");
			path.Write(m_host);
			path.Write(m_filePath);
		}
	}
}
