/*
 * Converts CodeSetComponent values to and from CORBA streams and Any values, and describes the
 * struct with a cached TypeCode. read and write walk the fields in the same fixed order: the
 * native id, then a length-prefixed list of conversion ids. Because the order matches, a stream
 * produced by write parses back with read. insert and extract go through the Any's own streams,
 * and extract first checks the Any's TypeCode against type().
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
	/// <summary>
    /// Generated from IDL definition of struct "CodeSetComponent"
    /// </summary>
    internal class CodeSetComponentHelper 
	{
		/// <summary>
		/// Marshals val into an output stream from the Any, then loads that stream into the Any
		/// tagged with type(), which is what extract later checks.
		/// </summary>
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, CodeSetComponent val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static CodeSetComponent extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // An Any holding any other type throws BAD_OPERATION instead of being parsed as this
            // struct.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            // Built on the first call and cached in typeCode_; the member order must match read
            // and write.
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "native_code_set";
				_members0[0].type = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "conversion_code_sets";
				// Bound 0 makes the sequence unbounded in CORBA.
				_members0[1].type = orb.create_sequence_tc(0, BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.type() );
				typeCode_ = orb.create_struct_tc(id(), "CodeSetComponent", _members0);
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CONV_FRAME/CodeSetComponent:1.0";

        public static CodeSetComponent read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            CodeSetComponent result = new CodeSetComponent();
			result.native_code_set = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.read(input);
			// Length prefix: 2 yields a two-element array filled by two id reads; 0 yields an
			// empty array and no reads; a negative int makes the array allocation throw.
			int _len0 = input.read_ulong();
			result.conversion_code_sets = new int[_len0];
			for (int _o1 = 0;_o1 < result.conversion_code_sets.Length; ++_o1)
				result.conversion_code_sets[_o1] = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.read(input);
			return result;
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, CodeSetComponent value )
        {
			BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.write(output, value.native_code_set);
			// Requires a non-null array; the count goes before the elements so read can size its
			// array.
			output.write_ulong(value.conversion_code_sets.Length);
			for (int _i0 = 0;_i0 < value.conversion_code_sets.Length; ++_i0)
				BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.write(output, value.conversion_code_sets[_i0]);
		}
    }
}
