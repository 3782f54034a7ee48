/*
 * Holder boxing a ConnectorInfo reference, which stays null with the default constructor. It
 * cannot be streamed: _read and _write throw MARSHAL, and _type throws BAD_OPERATION.
 */
using System;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	
	internal class ConnectorInfoHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ConnectorInfo value_Renamed;
		
		public ConnectorInfoHolder()
		{
		}
		
		public ConnectorInfoHolder(ConnectorInfo initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
	}
}
