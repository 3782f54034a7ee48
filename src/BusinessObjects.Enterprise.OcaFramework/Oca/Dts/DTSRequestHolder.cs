/*
 * Streamable wrapper around a DTSRequest reference that forwards _read, _write and _type to
 * DTSRequestHelper. _read therefore yields either a direct DTSRequest or a stub sharing the
 * decoded object's delegate.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class DTSRequestHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public DTSRequest value_Renamed;
		public DTSRequestHolder()
		{
		}
		public DTSRequestHolder(DTSRequest initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = DTSRequestHelper.read(in_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			return DTSRequestHelper.type();
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			DTSRequestHelper.write(out_Renamed, value_Renamed);
		}
	}
}
