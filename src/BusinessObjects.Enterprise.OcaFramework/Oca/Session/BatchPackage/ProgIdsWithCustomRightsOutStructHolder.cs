/*
 * Streamable wrapper for a ProgIdsWithCustomRightsOutStruct whose _read, _write and _type all
 * forward to ProgIdsWithCustomRightsOutStructHelper, so its encoding and TypeCode stay identical
 * to the helper's. _read replaces the held value with a newly decoded instance, and _write encodes
 * whatever value_Renamed holds at that moment, which the no-argument constructor leaves null.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	internal sealed class ProgIdsWithCustomRightsOutStructHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ProgIdsWithCustomRightsOutStruct value_Renamed;
		public ProgIdsWithCustomRightsOutStructHolder()
		{
		}
		public ProgIdsWithCustomRightsOutStructHolder(ProgIdsWithCustomRightsOutStruct initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = ProgIdsWithCustomRightsOutStructHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ProgIdsWithCustomRightsOutStructHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _result_Typecode;
            _result_Typecode = ProgIdsWithCustomRightsOutStructHelper.type();
			return _result_Typecode;
		}
	}
}
