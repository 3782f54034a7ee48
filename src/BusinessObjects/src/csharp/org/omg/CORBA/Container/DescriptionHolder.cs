/*
 * Streamable box for one ContainerPackage Description, handing reading, writing and TypeCode
 * lookup to ContainerPackage.DescriptionHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage
{
    /// <summary>
    /// Generated from IDL definition of struct "Description"
    /// </summary>
    internal class DescriptionHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Null until set by the one-argument constructor or by _read.
		/// </summary>
		public Description value_Renamed;

		public 			DescriptionHolder() {}
		public 			DescriptionHolder(Description initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Replaces the held reference with whatever the helper reads.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            // Writes the current reference as it is, so set it before calling.
            BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Returns the helper's TypeCode for this struct.
            return BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.type();
        }
    }
}
