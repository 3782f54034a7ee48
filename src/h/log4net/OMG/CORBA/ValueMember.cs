namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>Describes an element of the value for IFR.</summary>
    public class ValueMember : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
        /// <summary>The name of the value element.</summary>
        public string name;

        /// <summary>The repository ID of the value.</summary>
        public string id;

        /// <summary>The repository ID of the value type that defines this element. </summary>
        public string defined_in;

        /// <summary>A version number (major and minor) for this element. </summary>
        public string version;

        /// <summary>The TypeCode of the element.</summary>
        public TypeCode type;

        /// <summary>The IDL type of the element.</summary>
        public IDLType type_def;

        /// <summary>PUBLIC or PRIVATE access.</summary>
        public short access;

        public ValueMember() {
        }

        public ValueMember(string name, string id, string defined_in, string version, TypeCode type, IDLType type_def, short access) {
            this.name = name;
            this.id = id;
            this.defined_in = defined_in;
            this.version = version;
            this.type = type;
            this.type_def = type_def;
            this.access = access;
        }
    }
}
