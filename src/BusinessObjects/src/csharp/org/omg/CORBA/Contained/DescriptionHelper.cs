/*
 * Marshals the Contained Description struct: the kind through DefinitionKindHelper, then the
 * payload with the stream's own Any encoding. type() builds a struct TypeCode once, with the
 * primitive any TypeCode as its second member. insert uses that TypeCode to tag an Any, and
 * extract uses it to check one before reading.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage
{
	/// <summary>
    /// Generated from IDL definition of struct "Description"
    /// </summary>
    internal class DescriptionHelper 
	{
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, Description val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static Description extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // A non-equivalent TypeCode throws BAD_OPERATION rather than attempting to parse.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            // Cached after the first build; later calls skip the ORB setup.
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "kind";
				_members0[0].type = BusinessObjects.ThirdParty.OMG.CORBA.DefinitionKindHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				// The wire member name is value, which differs from the C# field value_Renamed.
				_members0[1].name = "value";
				// tk_any lets the member hold a value of any type, carried together with its own
				// TypeCode.
				_members0[1].type = orb.get_primitive_tc( BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_any );
				typeCode_ = orb.create_struct_tc(id(), "Description", _members0);
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CORBA/Contained/Description:1.0";

        public static Description read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            Description result = new Description();
			result.kind = BusinessObjects.ThirdParty.OMG.CORBA.DefinitionKindHelper.read(input);
			// read_any restores both the nested value and its TypeCode.
			result.value_Renamed = input.read_any();
			return result;
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, Description value )
        {
			BusinessObjects.ThirdParty.OMG.CORBA.DefinitionKindHelper.write(output, value.kind);
			output.write_any(value.value_Renamed);
		}
    }
}
