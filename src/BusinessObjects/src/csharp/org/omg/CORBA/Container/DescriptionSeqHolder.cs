/*
 * Streamable box for a Description array, with _read, _write and _type handed to
 * DescriptionSeqHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage
{
    /// <summary>
    /// Generated from IDL definition of alias "DescriptionSeq"
    /// </summary>
    internal class DescriptionSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Holds the array reference itself; the constructor does not copy the elements.
		/// </summary>
		public Description[] value_Renamed;

		public 			DescriptionSeqHolder() {}
		public 			DescriptionSeqHolder(Description[] initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Each _read swaps in a newly allocated array sized from the stream's length prefix.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionSeqHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            // A null array makes the helper throw when it reads Length.
            BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionSeqHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionSeqHelper.type();
        }
    }
}
