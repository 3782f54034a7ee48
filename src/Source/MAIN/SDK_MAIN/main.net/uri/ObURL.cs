/*
 * Treats the whole URI string as a property bag. The protocol and path parsers consume nothing and
 * their formatters write nothing, so parsing hands the full text to the base class as properties,
 * and ToString emits only the packed properties. ClassName reads and writes one entry of that bag,
 * which the base Properties getter unpacks lazily with the ObURL unpacker.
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
	/// <summary>
	/// URL used for contacting objects managed by the 
	/// object server.
	/// </summary>
	public class ObURL : AbstractURI
	{
		public virtual System.String ClassName
		{
			get
			{
				return Properties.GetString(BusinessObjects.Enterprise.Lib.Properties.ObURLPacker.CLASS_NAME);
			}
			set
			{
				Properties.SetProperty(BusinessObjects.Enterprise.Lib.Properties.ObURLPacker.CLASS_NAME, value);
			}
		}
		
		protected internal override IStreamBagPacker Packer
		{
			get
			{
				// A new packer is created on each access.
				return new ObURLPacker();
			}
		}
		
		protected internal override IBagUnpacker Unpacker
		{
			get
			{
				return new ObURLUnpacker();
			}
		}
		
		public ObURL()
		{}
		
		public ObURL(System.String uri) : base(uri)
		{}

		protected internal override int parseProtocol(string in_Renamed, int start)
		{
			return start;
		}
		
		protected internal override int parsePath(string in_Renamed, int start)
		{
			return start;
		}

		protected internal override void pathToString(StringWriter out_Renamed, bool hasProperties)
		{
		}

		protected internal override void protocolToString(StringWriter out_Renamed)
		{
		}
	}
}
