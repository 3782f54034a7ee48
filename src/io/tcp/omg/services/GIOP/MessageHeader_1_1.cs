/*
 * Holds the GIOP 1.1 message header, which has the same fields as the 1.0 header except that the
 * single boolean byte_order becomes a byte of flags.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class MessageHeader_1_1 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public char[] magic;
		public Version GIOP_version;
		public byte flags;
		public byte message_type;
		public int message_size;
		public MessageHeader_1_1()
		{
		}
		public MessageHeader_1_1(char[] magic, Version GIOP_version, byte flags, byte message_type, int message_size)
		{
			this.magic = magic;
			this.GIOP_version = GIOP_version;
			this.flags = flags;
			this.message_type = message_type;
			this.message_size = message_size;
		}
	}
}
