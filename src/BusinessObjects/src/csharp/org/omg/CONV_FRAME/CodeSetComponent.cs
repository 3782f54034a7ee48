/*
 * Holds one code-set pair for marshalling: a native code-set id and a list of conversion code-set
 * ids, which CodeSetComponentHelper writes and reads field by field.
 */
namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
    /// <summary>
    /// Generated from IDL definition of struct "CodeSetComponent"
    /// </summary>
    internal class CodeSetComponent : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        public int                      native_code_set;
        /// <summary>
        /// Kept in order on the wire; may be empty, but must not be null when written.
        /// </summary>
        public int[]                    conversion_code_sets;
        

        // Constructors
        
		public CodeSetComponent() {}
		
        public CodeSetComponent(
			int native_code_set,
            int[]   conversion_code_sets
			)
        {
			this.native_code_set = native_code_set;
            this.conversion_code_sets = conversion_code_sets;
        }
    }
}
