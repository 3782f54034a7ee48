/*
 * Streamable wrapper around a MessageHeader_1_1 that reads, writes and reports its type by
 * delegating to MessageHeader_1_1Helper.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class MessageHeader_1_1Holder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public MessageHeader_1_1 value_Renamed;
		
		public MessageHeader_1_1Holder()
		{
		}

		public MessageHeader_1_1Holder(MessageHeader_1_1 initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites value_Renamed with a new instance; the previous one is not modified.
			value_Renamed = MessageHeader_1_1Helper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			MessageHeader_1_1Helper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return MessageHeader_1_1Helper.type();
		}
	}
}
