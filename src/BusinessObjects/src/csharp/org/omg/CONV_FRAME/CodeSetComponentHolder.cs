/*
 * Wraps a single CodeSetComponent in a mutable Streamable box whose _read, _write and _type all
 * delegate to CodeSetComponentHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetComponent"
    /// </summary>
    internal class CodeSetComponentHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Null until set by a constructor or by _read; _write with null throws because the helper
		/// dereferences it.
		/// </summary>
		public CodeSetComponent value_Renamed;

		public 			CodeSetComponentHolder() {}
		public 			CodeSetComponentHolder(CodeSetComponent initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Replaces the reference with a new object rather than filling the existing one.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.type();
        }
    }
}
