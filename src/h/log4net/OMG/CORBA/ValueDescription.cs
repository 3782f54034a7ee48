/*
 * Holds a value type's interface repository description in ten public fields, filled either one by
 * one after the empty constructor or all at once by the ten-argument constructor.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Describes a value type for the interface repository.</summary>
    internal class ValueDescription : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
        public string name;
        public string id;
        public bool is_abstract;
        public bool is_custom;
        public string defined_in;
        public string version;
        public string[] supported_interfaces;
        public string[] abstract_base_values;
        public bool is_truncatable;
        public string base_value;

        /// <summary>
        /// Leaves every field at its default: null strings and arrays, false flags.
        /// </summary>
        public ValueDescription() {
        }

        /// <summary>
        /// Stores each argument as given; the two arrays are assigned by reference, so later
        /// changes by the caller show through.
        /// </summary>
        public ValueDescription(string name, string id, bool is_abstract, bool is_custom, string defined_in, string version, string[] supported_interfaces, string[] abstract_base_values, bool is_truncatable, string base_value) {
            this.name = name;
            this.id = id;
            this.is_abstract = is_abstract;
            this.is_custom = is_custom;
            this.defined_in = defined_in;
            this.version = version;
            this.supported_interfaces = supported_interfaces;
            this.abstract_base_values = abstract_base_values;
            this.is_truncatable = is_truncatable;
            this.base_value = base_value;
        }
    }
}
