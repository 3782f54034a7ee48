/*
 * Marshals CodeSetContext as two consecutive code-set ids, char_data then wchar_data, each encoded
 * by CodeSetIdHelper. read and write must keep that order because the stream has no field markers.
 * type() builds and caches a struct TypeCode describing the same two members. insert and extract
 * use that TypeCode to tag and check values stored in an Any.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
	/// <summary>
    /// Generated from IDL definition of struct "CodeSetContext"
    /// </summary>
    internal class CodeSetContextHelper 
	{
		/// <summary>
		/// Marshals val through the Any's own output stream and loads the result back into the Any
		/// with this struct's TypeCode.
		/// </summary>
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, CodeSetContext val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static CodeSetContext extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // Rejects an Any of another type with BAD_OPERATION before any bytes are read.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            // Built only on the first call; later calls return the cached instance.
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "char_data";
				_members0[0].type = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "wchar_data";
				_members0[1].type = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.type();
				typeCode_ = orb.create_struct_tc(id(), "CodeSetContext", _members0);
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CONV_FRAME/CodeSetContext:1.0";

        public static CodeSetContext read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            CodeSetContext result = new CodeSetContext();
			// The struct holds only value fields, so read never yields null members.
			result.char_data = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.read(input);
			result.wchar_data = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.read(input);
			return result;
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, CodeSetContext value )
        {
			BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.write(output, value.char_data);
			BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetIdHelper.write(output, value.wchar_data);
		}
    }
}
