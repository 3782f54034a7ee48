/*
 * Boxes a ServiceContext array for reading from or writing to a CORBA portable stream, with
 * ServiceContextListHelper doing the encoding and supplying the type code.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class ServiceContextListHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ServiceContext[] value_Renamed;
		
		public ServiceContextListHolder()
		{
		}
		
		public ServiceContextListHolder(ServiceContext[] initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the array reference with the one the helper returns, rather than filling
			// the existing array.
			value_Renamed = ServiceContextListHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ServiceContextListHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return ServiceContextListHelper.type();
		}
	}
}
