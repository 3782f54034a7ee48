/*
 * Streamable wrapper around one CodeSetContext, with all stream and TypeCode work handed to
 * CodeSetContextHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetContext"
    /// </summary>
    internal class CodeSetContextHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Null by default; _write then throws, since the helper reads char_data from it.
		/// </summary>
		public CodeSetContext value_Renamed;

		public 			CodeSetContextHolder() {}
		public 			CodeSetContextHolder(CodeSetContext initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Replaces value_Renamed with a new object each time rather than updating it in place.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetContextHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetContextHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Same cached TypeCode that the helper returns.
            return BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetContextHelper.type();
        }
    }
}
