/*
 * Streamable wrapper around a DTSReplyListener reference. Reading, writing and the TypeCode all go
 * through DTSReplyListenerHelper, so the holder encodes the reference exactly as that helper does.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class DTSReplyListenerHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public DTSReplyListener value_Renamed;
		public DTSReplyListenerHolder()
		{
		}
		public DTSReplyListenerHolder(DTSReplyListener initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Any reference held before is overwritten by the one decoded from the stream.
			value_Renamed = DTSReplyListenerHelper.read(in_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			return DTSReplyListenerHelper.type();
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			DTSReplyListenerHelper.write(out_Renamed, value_Renamed);
		}
	}
}
