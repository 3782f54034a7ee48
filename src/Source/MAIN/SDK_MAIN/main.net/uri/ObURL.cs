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
				string value = Properties.GetString(BusinessObjects.Enterprise.Lib.Properties.ObURLPacker.CLASS_NAME);
				return value;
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
				IStreamBagPacker value = new ObURLPacker();
				return value;
			}
		}
		
		protected internal override IBagUnpacker Unpacker
		{
			get
			{
				IBagUnpacker value = new ObURLUnpacker();
				return value;
			}
		}
		
		public ObURL()
		{}
		
		public ObURL(System.String uri) : base(uri)
		{}

		protected internal override int parseProtocol(string in_Renamed, int start)
		{
			int value = start;
			return value;
		}
		
		protected internal override int parsePath(string in_Renamed, int start)
		{
			int value = start;
			return value;
		}

		protected internal override void pathToString(StringWriter out_Renamed, bool hasProperties)
		{
		}

		protected internal override void protocolToString(StringWriter out_Renamed)
		{
		}
	}
}
