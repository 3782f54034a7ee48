/*
 * Pairs a DefinitionKind with an Any payload; DescriptionHelper writes kind first and then the
 * Any.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage
{
    /// <summary>
    /// Generated from IDL definition of struct "Description"
    /// </summary>
    public class Description : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        public DefinitionKind           kind;
        /// <summary>
        /// The payload's TypeCode travels inside the Any, so this struct does not fix the content
        /// type.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.Any        value_Renamed;
        

        // Constructors
        
		public Description() {}
		
        public Description(
			DefinitionKind kind,
            BusinessObjects.ThirdParty.OMG.CORBA.Any       value_Renamed
			)
        {
			this.kind = kind;
            this.value_Renamed = value_Renamed;
        }
    }
}
