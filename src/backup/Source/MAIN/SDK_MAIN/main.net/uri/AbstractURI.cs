using System;
using System.IO;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	/// <summary>
	/// Base URI Type.
	/// </summary>
	abstract public class AbstractURI
	{
		/// <summary>
		/// Property storage.
		/// </summary>
		private PropertyBag m_properties;
		static private readonly ILogger LOG = TraceManager.getLogger(typeof(AbstractURI).FullName);
		
		/// <summary>
		/// Protocol of the URL.
		/// </summary>
		protected internal string m_protocol;
		
		/// <summary>
		/// Path of the URL.
		/// </summary>
		protected internal string m_path;
		
		/// <summary>
		/// Property bag encoded as a string.
		/// </summary>
		protected internal string m_propertiesString;
		
		abstract protected internal int parsePath(string path, int start);
		abstract protected internal void pathToString(StringWriter path, bool hasProperties);

		/// <summary>
		/// Path identifier of the URI.
		/// </summary>
		virtual public string Path 
		{
			get
			{
				return m_path;
			}
			set
			{
				m_path = value;
			}
		}
		
		/// <summary>
		/// Properties for the URI.
		/// </summary>
		virtual public PropertyBag Properties
		{
			get
			{
				// The bag is unpacked lazily from the stored text on first access. Even with no
				// text an empty bag is created, and merely reading Properties then makes ToString
				// emit the path's properties separator.
				if (m_properties == null) 
				{
					m_properties = new PropertyBag();
					if (m_propertiesString != null) 
					{
						IBagUnpacker unpacker = this.Unpacker;
						unpacker.initialize(m_propertiesString);
						m_properties.unpack(unpacker);
					}
				}
				
				return m_properties;
			}
			set
			{
				m_properties = value;
				// The text is cleared, so only a dirty bag produces property output; a clean bag
				// set here writes nothing.
				m_propertiesString = null;
			}
		}
		
		/// <summary>
		/// The protocol of the URI.
		/// </summary>
		virtual public string Protocol
		{
			get
			{
				return m_protocol;
			}
			set
			{
				m_protocol = value;
			}
		}

		
		/// <summary>
		/// A URI Packer.
		/// </summary>
		protected internal virtual IStreamBagPacker Packer
		{
			get
			{
				return new URLPacker();
			}
		}
		
		/// <summary>
		/// The URI unpacker.
		/// </summary>
		protected internal virtual IBagUnpacker Unpacker
		{
			get
			{
				return new URLUnpacker();
			}
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AbstractURI()
		{}
		
		/// <summary>
		/// Constructs a new instance of AbstractURI by parsing
		/// the given string.
		/// </summary>
		public AbstractURI(System.String uri)
		{
			// Virtual parse methods run here before the derived constructor body. Overrides must
			// therefore rely only on state set during parsing.
			parseURI(uri);
		}

		
		/// <summary>
		/// Constructs a URI with the specified protocol, path and properties.
		/// </summary>
		public AbstractURI(System.String protocol, System.String path, PropertyBag properties)
		{
			m_protocol = protocol;
			m_path = path;
			m_properties = properties;
		}
		

		/// <summary>
		/// Formats the URI as a string.
		/// </summary>
		public override String ToString()
		{
			StringWriter buffer = new StringWriter();
			try
			{
				protocolToString(buffer);
				// True whenever a bag or text exists, even an empty one.
				pathToString(buffer, m_properties != null || m_propertiesString != null);
				propertiesToString(buffer);
			}
			catch (IOException e)
			{
				LOG.error("ToString(): this should never happen", e);
				// Should never happen, since a stringbuffer can't throw
				// an IOException
			}
			
			return buffer.ToString();
		}
		
		/// <summary>
		/// Parses the protocol of the URI.
		/// </summary>
		protected internal virtual int parseProtocol(String protocol, int start)
		{
			int index = protocol.IndexOf(':');
			m_protocol = protocol.Substring(start, (index) - (start));
			return index + 1;
		}
		
		/// <summary>
		/// Parses the properties of the URI.
		/// </summary>
		protected internal virtual int parseProperties(String properties, int start)
		{
			// Takes the rest of the string, which is empty when start equals the length. The bag
			// is reset so it is re-unpacked from this text.
			m_propertiesString = properties.Substring(start);
			m_properties = null;
			return properties.Length;
		}
		
		/// <summary>
		/// Formats the URI as a string.
		/// </summary>
		protected internal virtual void protocolToString(StringWriter outWriter)
		{
			outWriter.Write(m_protocol);
			outWriter.Write(':');
		}
		
		/// <summary>
		/// Formats the properties as a string.
		/// </summary>
		protected internal virtual void propertiesToString(StringWriter outWriter)
		{
			// A modified bag is repacked; otherwise the parsed text is echoed verbatim.
			if (m_properties != null && m_properties.IsDirty)
			{
				IStreamBagPacker packer = Packer;
				packer.packToStream(m_properties, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, false, outWriter);
			}
			else if (m_propertiesString != null)
			{
				outWriter.Write(m_propertiesString);
			}
		}
		
		private void parseURI(String uri)
		{
			// Each step returns the index where the next one begins, so the order is fixed.
			int start = parseProtocol(uri, 0);
			start = parsePath(uri, start);

			parseProperties(uri, start);
		}
	}
}
