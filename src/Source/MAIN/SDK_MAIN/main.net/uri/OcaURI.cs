/*
 * Handles URIs made of the "osca:iiop" protocol, a "//machine" path ended by ';', and properties
 * packed and unpacked with ',' as the separator.
 */
using System;
using System.Resources;
using System.IO;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	public class OcaURI : AbstractURI
	{
		private const string OCA_PROTOCOL = "osca:iiop";
		protected internal override IStreamBagPacker Packer
		{
			get
			{
				return new URLPacker(',');
			}
		}
		
		protected internal override IBagUnpacker Unpacker
		{
			get
			{
				return new URLUnpacker(',');
			}
		}

		
		public OcaURI(System.String uri) : base(uri)
		{}


		public OcaURI(System.String machine, int id, System.String value)
		{
			m_protocol = OCA_PROTOCOL;
			m_path = "//" + machine;
			BusinessObjects.Enterprise.Lib.Properties.PropertyBag properties = Properties;
			// Properties creates an empty bag here, because no property string was parsed.
			properties.addItem(id, value, 0);
		}

		protected internal override int parseProtocol(System.String protocol, int start)
		{
			if (System.String.Compare(protocol, start, OCA_PROTOCOL, 0, OCA_PROTOCOL.Length) != 0 || protocol[start + OCA_PROTOCOL.Length] != ':')
			{
				throw new InvalidUriException(protocol);
			}
			m_protocol = OCA_PROTOCOL;
			return start + OCA_PROTOCOL.Length + 1;
		}
		
		protected internal override int parsePath(System.String path, int start)
		{
			if (path[start] != '/' || path[start + 1] != '/')
			{
				throw new InvalidUriException(path);
			}
			int next = path.IndexOf(';', start + 2);
			if (next == - 1)
			{
				next = path.Length;
			}

			m_path = path.Substring(start, (next) - (start));
			return Math.Min(next + 1, path.Length);
		}
		
		protected internal override void pathToString(StringWriter path, bool hasProperties)
		{
			path.Write(m_path);
			if (hasProperties)
			{
				path.Write(';');
			}
		}
	}
}
