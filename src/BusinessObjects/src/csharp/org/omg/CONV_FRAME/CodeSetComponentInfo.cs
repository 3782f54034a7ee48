/*
 * Pairs two CodeSetComponent values, one for char data and one for wchar data, marshalled in that
 * order by CodeSetComponentInfoHelper.
 */
namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetComponentInfo"
    /// </summary>
    internal class CodeSetComponentInfo : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        /// <summary>
        /// Written first; both components must be non-null when written.
        /// </summary>
        public CodeSetComponent ForCharData;
        public CodeSetComponent ForWcharData;
        

        // Constructors
        
		public CodeSetComponentInfo() {}
		
        public CodeSetComponentInfo(
			CodeSetComponent ForCharData,
            CodeSetComponent ForWcharData
			)
        {
			this.ForCharData = ForCharData;
            this.ForWcharData = ForWcharData;
        }
    }
}
