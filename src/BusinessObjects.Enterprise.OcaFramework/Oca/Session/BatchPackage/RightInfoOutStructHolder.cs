/*
 * Streamable wrapper for RightInfoOutStruct that forwards _read, _write and _type to
 * RightInfoOutStructHelper, so the holder always encodes Reason as that helper's single ulong.
 * _read replaces the held instance with a new one, and _write encodes whatever value_Renamed
 * currently holds, which the no-argument constructor leaves null.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	internal sealed class RightInfoOutStructHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public RightInfoOutStruct value_Renamed;
		public RightInfoOutStructHolder()
		{
		}
		public RightInfoOutStructHolder(RightInfoOutStruct initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = RightInfoOutStructHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			RightInfoOutStructHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _result_Typecode;
            _result_Typecode = RightInfoOutStructHelper.type();
			return _result_Typecode;
		}
	}
}
