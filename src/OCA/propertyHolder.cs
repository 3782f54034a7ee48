/*
 * Holder that carries a property through a CORBA out or inout parameter; it hands reading, writing
 * and its TypeCode to propertyHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  propertyHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public property value_Renamed;
		
		public propertyHolder()
		{
		}
		
		public propertyHolder(property initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = propertyHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			propertyHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return propertyHelper.type();
		}
	}
}
