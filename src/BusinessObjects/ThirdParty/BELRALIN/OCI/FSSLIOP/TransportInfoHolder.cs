/*
 * Holder boxing a TransportInfo reference; it cannot be marshaled, as _read and _write throw
 * MARSHAL and _type throws BAD_OPERATION.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	
	internal class TransportInfoHolder : Streamable
	{
		/// <summary>
		/// Stays null until it is set when the default constructor is used.
		/// </summary>
		public TransportInfo value_Renamed;
		
		public TransportInfoHolder()
		{
		}
		
		public TransportInfoHolder(TransportInfo initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(InputStream in_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public void  _write(OutputStream out_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
	}
}
