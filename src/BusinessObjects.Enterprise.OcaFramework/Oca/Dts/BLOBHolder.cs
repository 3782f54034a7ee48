/*
 * Streamable wrapper around a char array whose _read, _write and _type all forward to BLOBHelper,
 * so it encodes exactly as the helper does.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class BLOBHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public char[] value_Renamed;
		public BLOBHolder()
		{
		}
		public BLOBHolder(char[] initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// The held array is replaced by a newly decoded one, not filled in place.
			value_Renamed = BLOBHelper.read(in_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			return BLOBHelper.type();
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BLOBHelper.write(out_Renamed, value_Renamed);
		}
	}
}
