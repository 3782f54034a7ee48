/*
 * Marshals CodeSetComponentInfo by nesting two CodeSetComponent encodings, ForCharData then
 * ForWcharData, with no extra framing between them. read and write hand each field to
 * CodeSetComponentHelper. type() builds a struct TypeCode whose two members reuse that helper's
 * TypeCode. insert and extract move values through an Any's streams, and extract refuses an Any of
 * any other type.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CONV_FRAME
{
	/// <summary>
    /// Generated from IDL definition of struct "CodeSetComponentInfo"
    /// </summary>
    internal class CodeSetComponentInfoHelper 
	{
		/// <summary>
		/// The Any ends up holding the marshalled form, tagged with this struct's TypeCode.
		/// </summary>
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, CodeSetComponentInfo val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static CodeSetComponentInfo extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // equivalent, not reference equality, decides whether the Any holds this struct; a
            // mismatch throws BAD_OPERATION.
            if ( any.type().equivalent( type() ) == false )
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read( any.create_input_stream() );
        }

        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            // Built on first use and reused afterwards; member names and order follow the wire
            // layout used by read and write.
            if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "ForCharData";
				_members0[0].type = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "ForWcharData";
				_members0[1].type = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.type();
				typeCode_ = orb.create_struct_tc(id(), "CodeSetComponentInfo", _members0);
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CONV_FRAME/CodeSetComponentInfo:1.0";

        public static CodeSetComponentInfo read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            CodeSetComponentInfo result = new CodeSetComponentInfo();
			// Fields must be read in the order write emits them, since the stream carries no field
			// names.
			result.ForCharData = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.read(input);
			result.ForWcharData = BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.read(input);
			return result;
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, CodeSetComponentInfo value )
        {
			BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.write(output, value.ForCharData);
			BusinessObjects.ThirdParty.OMG.CONV_FRAME.CodeSetComponentHelper.write(output, value.ForWcharData);
		}
    }
}
