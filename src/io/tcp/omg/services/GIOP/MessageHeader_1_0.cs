/*
 * Holds the GIOP 1.0 message header fields. The helper refuses to write a magic array whose length
 * is not four, and byte_order is a single boolean.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class MessageHeader_1_0 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public char[] magic;
		public Version GIOP_version;
		public bool byte_order;
		public byte message_type;
		public int message_size;
		public MessageHeader_1_0()
		{
		}
		public MessageHeader_1_0(char[] magic, Version GIOP_version, bool byte_order, byte message_type, int message_size)
		{
			this.magic = magic;
			this.GIOP_version = GIOP_version;
			this.byte_order = byte_order;
			this.message_type = message_type;
			this.message_size = message_size;
		}
	}
}
