/*
 * Converts a CodeSetId, held as a C# int, to and from CORBA streams and Any containers, encoding
 * it as an IDL unsigned long. insert and extract go through write and read. They tag or check the
 * Any with the alias type code from type(), which is built on first use and then reused from
 * typeCode_.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
	/// <summary>
    /// Generated from IDL definition of alias "CodeSetId"
    /// </summary>
    internal class CodeSetIdHelper 
	{
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val )
        {
            // The value is encoded into a stream created by the Any itself and then read back into
            // it with the alias type code, so the Any ends up holding both the bytes and their
            // type.
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static int extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // An Any whose type code is not equivalent to this alias raises BAD_OPERATION before
            // any bytes are read.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_alias_tc(id(), "CodeSetId", orb.get_primitive_tc( BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong ));
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CONV_FRAME/CodeSetId:1.0";

        public static int read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            return input.read_ulong();
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, int val )
        {
			output.write_ulong(val);
		}
    }
}
