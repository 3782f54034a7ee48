/*
 * Single-slot box for an AdapterAlreadyExists, set through the constructor or the public
 * value_Renamed field. _read and _write throw MARSHAL and _type throws BAD_OPERATION, so the
 * contents are never streamed.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class AdapterAlreadyExistsHolder : Streamable
	{
		public AdapterAlreadyExists value_Renamed;
		
		public  AdapterAlreadyExistsHolder()
		{
		}
		
		public  AdapterAlreadyExistsHolder(AdapterAlreadyExists initial)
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
