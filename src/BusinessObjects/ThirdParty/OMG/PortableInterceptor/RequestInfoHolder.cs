/*
 * Keeps a RequestInfo reference in the public value_Renamed field, set by the constructor or
 * later. The box can be passed around and its content swapped. _read and _write throw MARSHAL and
 * _type throws BAD_OPERATION, so no stream I/O happens here.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	internal class RequestInfoHolder : Streamable
	{
		public RequestInfo value_Renamed;
		
		public  RequestInfoHolder()
		{
		}
		
		public  RequestInfoHolder(RequestInfo initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			throw new MARSHAL();
		}
		
		public  TypeCode _type()
		{
			throw new BAD_OPERATION();
		}
	}
}
