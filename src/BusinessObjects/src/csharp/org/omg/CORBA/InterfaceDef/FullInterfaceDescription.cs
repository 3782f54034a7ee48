/*
 * Collects everything that describes one interface: identifiers, version, operations, attributes,
 * the ids of its base interfaces, and its TypeCode. FullInterfaceDescriptionHelper marshals them
 * in that field order.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage
{
    /// <summary>
    /// Generated from IDL definition of struct "FullInterfaceDescription"
    /// </summary>
    public class FullInterfaceDescription : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        
        /// <summary>
        /// All string fields default to null.
        /// </summary>
        public string                           name;
        public string                           id;
        public string                           defined_in;
        public string                           version;
        /// <summary>
        /// Arrays and strings are stored by reference; the constructor does not copy them, so later
        /// changes to a passed array show through.
        /// </summary>
        public OperationDescription[]           operations;
        public AttributeDescription[]           attributes;
        public string[]                         base_interfaces;
        /// <summary>
        /// Held as a TypeCode object and marshalled with the stream's own TypeCode encoding, not
        /// through a helper.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode                         type;
        

        // Constructors
        
		public FullInterfaceDescription() {}
		
        public FullInterfaceDescription(
			string name,
            string                  id,
            string                  defined_in,
            string                  version,
            OperationDescription[]  operations,
            AttributeDescription[]  attributes,
            string[]                base_interfaces,
            BusinessObjects.ThirdParty.OMG.CORBA.TypeCode                type
			)
        {
			this.name = name;
            this.id = id;
            this.defined_in = defined_in;
            this.version = version;
            this.operations = operations;
            this.attributes = attributes;
            this.base_interfaces = base_interfaces;
            this.type = type;
        }
    }
}
