/*
 * Streamable wrapper around a DTSInformation reference. Reading, writing and the TypeCode all go
 * through DTSInformationHelper, so the holder encodes the reference exactly as that helper does.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class DTSInformationHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public DTSInformation value_Renamed;
		public DTSInformationHolder()
		{
		}
		public DTSInformationHolder(DTSInformation initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Any reference held before is overwritten by the one decoded from the stream.
			value_Renamed = DTSInformationHelper.read(in_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			return DTSInformationHelper.type();
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			DTSInformationHelper.write(out_Renamed, value_Renamed);
		}
	}
}
