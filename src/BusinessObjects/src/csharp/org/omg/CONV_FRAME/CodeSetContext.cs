/*
 * Carries two code-set ids, one for char data and one for wchar data, marshalled in that order by
 * CodeSetContextHelper.
 */
namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetContext"
    /// </summary>
    internal class CodeSetContext : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        /// <summary>
        /// Both fields are plain ints, so a default instance holds zero in each.
        /// </summary>
        public int                      char_data;
        public int                      wchar_data;
        

        // Constructors
        
		public CodeSetContext() {}
		
        public CodeSetContext(
			int char_data,
            int                     wchar_data
			)
        {
			this.char_data = char_data;
            this.wchar_data = wchar_data;
        }
    }
}
