/*
 * Marshals FullInterfaceDescription as eight fields in a fixed order: name, id, defined_in,
 * version, operations, attributes, base_interfaces, type. Each field goes to the helper for its
 * IDL type, except the last, which uses the stream's built-in TypeCode read and write. type()
 * assembles and caches a struct TypeCode listing the same eight members in the same order. insert
 * and extract use that TypeCode to tag an Any and to check one before parsing.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.InterfaceDefPackage
{
	/// <summary>
    /// Generated from IDL definition of struct "FullInterfaceDescription"
    /// </summary>
    internal class FullInterfaceDescriptionHelper 
	{
		/// <summary>
		/// The Any takes the marshalled form produced by write, tagged with this struct's TypeCode.
		/// </summary>
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, FullInterfaceDescription val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static FullInterfaceDescription extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // An Any with a non-equivalent TypeCode throws BAD_OPERATION without reading.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            // Built on the first call only; the member array must list fields in the same order as
            // read and write, or the TypeCode would describe a different layout from the bytes.
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[8];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "name";
				_members0[0].type = BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "id";
				// id and defined_in share the RepositoryId type.
				_members0[1].type = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.type();
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[2].name = "defined_in";
				_members0[2].type = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.type();
				_members0[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[3].name = "version";
				_members0[3].type = BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.type();
				_members0[4] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[4].name = "operations";
				// The operations and attributes members reuse the sequence TypeCodes of their own
				// helpers.
				_members0[4].type = BusinessObjects.ThirdParty.OMG.CORBA.OpDescriptionSeqHelper.type();
				_members0[5] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[5].name = "attributes";
				_members0[5].type = BusinessObjects.ThirdParty.OMG.CORBA.AttrDescriptionSeqHelper.type();
				_members0[6] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[6].name = "base_interfaces";
				_members0[6].type = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.type();
				_members0[7] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[7].name = "type";
				// The last member is itself a TypeCode value, taken as a primitive from the ORB.
				_members0[7].type = orb.get_primitive_tc( BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_TypeCode );
				typeCode_ = orb.create_struct_tc(id(), "FullInterfaceDescription", _members0);
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CORBA/InterfaceDef/FullInterfaceDescription:1.0";

        public static FullInterfaceDescription read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            FullInterfaceDescription result = new FullInterfaceDescription();
			// The stream carries no field names, so each read here pairs with the write at the
			// same position; moving one shifts every later field.
			result.name = BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.read(input);
			result.id = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.read(input);
			result.defined_in = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.read(input);
			result.version = BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.read(input);
			result.operations = BusinessObjects.ThirdParty.OMG.CORBA.OpDescriptionSeqHelper.read(input);
			result.attributes = BusinessObjects.ThirdParty.OMG.CORBA.AttrDescriptionSeqHelper.read(input);
			result.base_interfaces = BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.read(input);
			// Read with the stream's TypeCode reader, mirroring write_TypeCode in write.
			result.type = input.read_TypeCode();
			return result;
		}
		

        /// <summary>
        /// value itself must be non-null, since every field is read from it.
        /// </summary>
        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, FullInterfaceDescription value )
        {
			BusinessObjects.ThirdParty.OMG.CORBA.IdentifierHelper.write(output, value.name);
			BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.write(output, value.id);
			BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdHelper.write(output, value.defined_in);
			BusinessObjects.ThirdParty.OMG.CORBA.VersionSpecHelper.write(output, value.version);
			BusinessObjects.ThirdParty.OMG.CORBA.OpDescriptionSeqHelper.write(output, value.operations);
			BusinessObjects.ThirdParty.OMG.CORBA.AttrDescriptionSeqHelper.write(output, value.attributes);
			BusinessObjects.ThirdParty.OMG.CORBA.RepositoryIdSeqHelper.write(output, value.base_interfaces);
			// Written last, matching the final TypeCode member.
			output.write_TypeCode(value.type);
		}
    }
}
