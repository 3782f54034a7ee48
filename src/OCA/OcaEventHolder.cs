/*
 * Holder that lets an OcaEvent reference travel as a CORBA out or inout argument; it hands
 * reading, writing and its TypeCode to OcaEventHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  OcaEventHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OcaEvent value_Renamed;
		
		public OcaEventHolder()
		{
		}
		
		public OcaEventHolder(OcaEvent initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = OcaEventHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			OcaEventHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return OcaEventHelper.type();
		}
	}
}
