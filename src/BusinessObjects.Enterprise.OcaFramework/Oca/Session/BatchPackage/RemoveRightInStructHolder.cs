/*
 * Streamable wrapper for RemoveRightInStruct that forwards _read, _write and _type to
 * RemoveRightInStructHelper, so it shares that helper's field order and cached TypeCode. _read
 * swaps in a freshly decoded instance rather than updating the old one in place. _write encodes
 * the current value_Renamed, which the no-argument constructor leaves null.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	internal sealed class RemoveRightInStructHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public RemoveRightInStruct value_Renamed;
		public RemoveRightInStructHolder()
		{
		}
		public RemoveRightInStructHolder(RemoveRightInStruct initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = RemoveRightInStructHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			RemoveRightInStructHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode  _type()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _result_Typecode;
            _result_Typecode = RemoveRightInStructHelper.type();
			return _result_Typecode;
		}
	}
}
