/*
 * Marshals the ValueDescription structure field by field, handing names, ids, the version and id
 * lists to IdentifierHelper, RepositoryIdHelper, VersionSpecHelper and RepositoryIdSeqHelper and
 * writing the three flags directly as booleans. The ten fields carry no tags on the wire, so
 * write, read and the member list in type must all keep one order. insert and extract rely on
 * write and read to move the struct into and out of an Any, and extract first checks the TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A helper class for the ValueDescription structure.</summary>
    internal class ValueDescriptionHelper {
        private static TypeCode typeCode_;

        public static void insert(Any any, BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription val) {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _outprotocol_313 = any.create_output_stream();
            write(_outprotocol_313, val);
            any.read_value(_outprotocol_313.create_input_stream(), type());
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription extract(Any any) {
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription _result_314;

            // A TypeCode that is not equivalent raises BAD_OPERATION before any field is read.
            if (any.type().equivalent(type())) {
                _result_314 = read(any.create_input_stream());
            } else {
                throw new BAD_OPERATION();
            }

            return _result_314;
        }

        public static TypeCode type() {
            if (typeCode_ == null) {
                ORB _orb_315 = ORB.init();
                // Member order is name, id, is_abstract, is_custom, defined_in, version,
                // supported_interfaces, abstract_base_values, is_truncatable, base_value, and read
                // and write follow it exactly; building this TypeCode also builds those of the
                // four delegated helpers.
                typeCode_ = _orb_315.create_struct_tc(BusinessObjects.ThirdParty.OMG.CORBA.ValueDescriptionHelper.id(), "ValueDescription", new StructMember[] {new StructMember("name", BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.type(), null), new StructMember("id", BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.type(), null), new StructMember("is_abstract", _orb_315.get_primitive_tc(TCKind.tk_boolean), null), new StructMember("is_custom", _orb_315.get_primitive_tc(TCKind.tk_boolean), null), new StructMember("defined_in", BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.type(), null), new StructMember("version", BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.type(), null), new StructMember("supported_interfaces", BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.type(), null), new StructMember("abstract_base_values", BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.type(), null), new StructMember("is_truncatable", _orb_315.get_primitive_tc(TCKind.tk_boolean), null), new StructMember("base_value", BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.type(), null)});
            }

            return typeCode_;
        }

        public static string id() {
            return "IDL:omg.org/CORBA/ValueDescription:1.0";
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
            // A fresh structure is filled in stream order. If read swapped, for example,
            // defined_in and version, every later field would be decoded from the wrong position.
            BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription value_Renamed = new BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription();
            value_Renamed.name = BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.read(in_Renamed);
            value_Renamed.id = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.read(in_Renamed);
            value_Renamed.is_abstract = in_Renamed.read_boolean();
            value_Renamed.is_custom = in_Renamed.read_boolean();
            value_Renamed.defined_in = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.read(in_Renamed);
            value_Renamed.version = BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.read(in_Renamed);
            // Two id sequences follow back to back, each read as its own count and elements by
            // RepositoryIdSeqHelper.
            value_Renamed.supported_interfaces = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.read(in_Renamed);
            value_Renamed.abstract_base_values = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.read(in_Renamed);
            // The third boolean sits between the id sequences and base_value, so it is read here
            // and not together with the two earlier flags.
            value_Renamed.is_truncatable = in_Renamed.read_boolean();
            value_Renamed.base_value = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.read(in_Renamed);
            return value_Renamed;
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.ValueDescription val) {
            // val must be non-null; its fields go out in the same order read consumes them.
            BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.write(out_Renamed, val.name);
            BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.write(out_Renamed, val.id);
            out_Renamed.write_boolean(val.is_abstract);
            out_Renamed.write_boolean(val.is_custom);
            BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.write(out_Renamed, val.defined_in);
            BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.write(out_Renamed, val.version);
            BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.write(out_Renamed, val.supported_interfaces);
            BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.write(out_Renamed, val.abstract_base_values);
            // Written after both id sequences, matching its position in read and in the TypeCode.
            out_Renamed.write_boolean(val.is_truncatable);
            BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.write(out_Renamed, val.base_value);
        }
    }
}
