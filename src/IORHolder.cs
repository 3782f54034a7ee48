/*
 * Wraps one IOR in a mutable box that is filled from or written to a CORBA portable stream,
 * delegating all encoding and the type code to IORHelper.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	public class IORHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public IOR value_Renamed;
		
		public IORHolder()
		{
		}
		
		public IORHolder(IOR initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held value with whatever the helper decodes; the previous value is
			// discarded.
			value_Renamed = IORHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			IORHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return IORHelper.type();
		}
	}
}
