/*
 * Wraps one State reference in value_Renamed so it can be passed by reference and replaced. The
 * Streamable members throw MARSHAL or BAD_OPERATION instead of doing I/O.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAManagerPackage
{
	class StateHolder : Streamable
	{
		public State value_Renamed;
		
		public  StateHolder()
		{
		}
		
		public  StateHolder(State initial)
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
