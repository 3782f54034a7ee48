/*
 * Describes one contained object: a Contained reference, its DefinitionKind and an Any payload,
 * set through the fields or the three-argument constructor.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage
{
    /// <summary>
    /// Generated from IDL definition of struct "Description"
    /// </summary>
    public class Description : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        /// <summary>
        /// A default-constructed instance leaves this field and value_Renamed null.
        /// </summary>
        public Contained                contained_object;
        public DefinitionKind           kind;
        public BusinessObjects.ThirdParty.OMG.CORBA.Any        value_Renamed;
        

        // Constructors
        
		public Description() {}
		
        /// <summary>
        /// Stores the arguments as given, without copying them.
        /// </summary>
        public Description(
			Contained contained_object,
            DefinitionKind          kind,
            BusinessObjects.ThirdParty.OMG.CORBA.Any       value_Renamed
			)
        {
			this.contained_object = contained_object;
            this.kind = kind;
            this.value_Renamed = value_Renamed;
        }
    }
}
