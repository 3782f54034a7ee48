/*
 * Marshals DescriptionSeq, an alias for an unbounded sequence of ContainerPackage Description
 * structs, as a length prefix followed by each element in array order. Elements go through
 * DescriptionHelper. type() wraps that helper's TypeCode in a sequence and then an alias, and
 * caches the result.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage
{
	/// <summary>
    /// Generated from IDL definition of alias "DescriptionSeq"
    /// </summary>
    internal class DescriptionSeqHelper 
	{
		public static void insert( BusinessObjects.ThirdParty.OMG.CORBA.Any any, Description[] val )
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output = any.create_output_stream();
			write( output, val );
            any.read_value( output.create_input_stream(), type() );
        }

        public static Description[] extract( BusinessObjects.ThirdParty.OMG.CORBA.Any any )
        {
            // An Any of another type throws BAD_OPERATION.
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
				// Bound 0 gives an unbounded sequence; the alias adds the DescriptionSeq id and
				// name on top.
				typeCode_ = orb.create_alias_tc(id(), "DescriptionSeq", orb.create_sequence_tc(0, BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.type() ));
            }
            return typeCode_;
        }

        public static string id()
        {
            return _id;
        }

        private readonly static string _id = "IDL:omg.org/CORBA/Container/DescriptionSeq:1.0";

        public static Description[] read( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input )
        {
            Description[] _value;
			// Example: a prefix of 3 allocates three slots and reads three Descriptions in order;
			// 0 returns an empty array; a negative value throws on allocation.
			int _len0 = input.read_ulong();
			_value = new Description[_len0];
			for (int _o1 = 0;_o1 < _value.Length; ++_o1)
				_value[_o1] = BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.read(input);
			return _value;
		}
		

        public static void write( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, Description[] val )
        {
			// A null array throws here, before anything is written.
			output.write_ulong(val.Length);
			for (int _i0 = 0;_i0 < val.Length; ++_i0)
				BusinessObjects.ThirdParty.OMG.CORBA.ContainerPackage.DescriptionHelper.write(output, val[_i0]);
		}
    }
}
