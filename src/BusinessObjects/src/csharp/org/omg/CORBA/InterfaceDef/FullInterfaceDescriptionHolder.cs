/*
 * Streamable box for one FullInterfaceDescription; reading, writing and the TypeCode all come from
 * FullInterfaceDescriptionHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage
{
    /// <summary>
    /// Generated from IDL definition of struct "FullInterfaceDescription"
    /// </summary>
    internal class FullInterfaceDescriptionHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Null after the default constructor; _write then throws, because the helper reads name
		/// from it first.
		/// </summary>
		public FullInterfaceDescription value_Renamed;

		public 			FullInterfaceDescriptionHolder() {}
		public 			FullInterfaceDescriptionHolder(FullInterfaceDescription initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Replaces the held reference with a new object filled by the helper's eight-field
            // read.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage.FullInterfaceDescriptionHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            // Writes the eight fields of the current value in the helper's order.
            BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage.FullInterfaceDescriptionHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Returns the helper's cached TypeCode.
            return BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage.FullInterfaceDescriptionHelper.type();
        }
    }
}
