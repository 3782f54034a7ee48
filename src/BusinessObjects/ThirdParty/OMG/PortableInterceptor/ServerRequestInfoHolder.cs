/*
 * Holds a ServerRequestInfo in value_Renamed, set by either constructor or by direct assignment.
 * Each Streamable member throws instead of reading or writing: _read and _write throw MARSHAL, and
 * _type throws BAD_OPERATION.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	internal class ServerRequestInfoHolder : Streamable
	{
		public ServerRequestInfo value_Renamed;
		
		public  ServerRequestInfoHolder()
		{
		}
		
		public  ServerRequestInfoHolder(ServerRequestInfo initial)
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
