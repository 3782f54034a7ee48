/*
 * Streamable box for one CodeSetComponentInfo, handing reading, writing and TypeCode lookup to
 * CodeSetComponentInfoHelper.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetComponentInfo"
    /// </summary>
    internal class CodeSetComponentInfoHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Starts null with the default constructor; _write needs it set, because the helper reads
		/// both component fields from it.
		/// </summary>
		public CodeSetComponentInfo value_Renamed;

		public 			CodeSetComponentInfoHolder() {}
		public 			CodeSetComponentInfoHolder(CodeSetComponentInfo initial )
        {
            value_Renamed = initial;
        }

        public void _read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            // Each call replaces the held reference with a freshly read object.
            value_Renamed = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentInfoHelper.read( input );
        }

        public void _write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output )
        {
            BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentInfoHelper.write( output, value_Renamed );
        }

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Returns the helper's cached TypeCode, which is built on the first call.
            return BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentInfoHelper.type();
        }
    }
}
