/*
 * Parses and formats URIs whose protocol must be exactly "http". Everything from "//" up to the
 * first '?' is kept as the path, and the rest is handed to the base class as properties.
 */
using System;
using System.Resources;
using System.IO;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	public class HttpURL : AbstractURI
	{
		public HttpURL(System.String uri) : base(uri)
		{}
		
		protected internal override int parseProtocol(System.String buffer, int start)
		{
			int next = base.parseProtocol(buffer, start);
			if (m_protocol != "http")
			{
				throw new InvalidUriException(buffer);
			}
			return next;
		}

		
		protected internal override int parsePath(System.String buffer, int start)
		{
			if (buffer[start] != '/' || buffer[start + 1] != '/')
			{
				throw new InvalidUriException(buffer);
			}
			int index = buffer.IndexOf('?', start + 2);
			int start_properties;
			if (index < 0)
			{
				index = buffer.Length;
				start_properties = index;
			}
			else
			{
				start_properties = index + 1;
			}
			m_path = buffer.Substring(start, (index) - (start));
			return start_properties;
		}

		
		protected internal override void pathToString(StringWriter path, bool hasProperties)
		{
			path.Write(m_path);
			if (hasProperties)
			{
				// Restores the '?' separator that parsePath consumed, so ToString gives back the
				// parsed form.
				path.Write('?');
			}
		}
	}
}
