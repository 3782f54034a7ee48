/*
 * Marshals MessageHeader_1_0 to and from CORBA streams and Any values. The fields travel in a
 * fixed order: magic, GIOP_version, byte_order, message_type, message_size. read, write and the
 * cached struct type code all share that order, so a change to one must be made in all three. The
 * magic array is fixed at four chars on both sides.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class MessageHeader_1_0Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, MessageHeader_1_0 val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static MessageHeader_1_0 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// Anything but an equivalent type code raises BAD_OPERATION.
			if (any.type().equivalent(type()))
			{
				return read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// Built once and cached; the ORB from ORB.init is used only to assemble the type
			// codes.
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[5];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "magic";
				// Declares magic as a char array of fixed length 4, matching the length that read
				// and write enforce.
				_members0[0].type = orb.create_array_tc(4, orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_char));
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "GIOP_version";
				_members0[1].type = VersionHelper.type();
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[2].name = "byte_order";
				_members0[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
				_members0[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[3].name = "message_type";
				_members0[3].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_octet);
				_members0[4] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[4].name = "message_size";
				_members0[4].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				typeCode_ = orb.create_struct_tc(MessageHeader_1_0Helper.id(), "MessageHeader_1_0", _members0);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/GIOP/MessageHeader_1_0:1.0";
		}
		
		public static MessageHeader_1_0 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			MessageHeader_1_0 result_Renamed = new MessageHeader_1_0();
			// No length is read from the stream: a fixed-size array carries exactly four chars, so
			// read always consumes four.
			int _len0 = 4;
			result_Renamed.magic = new char[_len0];
			in_Renamed.read_char_array(result_Renamed.magic, 0, _len0);
			result_Renamed.GIOP_version = VersionHelper.read(in_Renamed);
			result_Renamed.byte_order = in_Renamed.read_boolean();
			result_Renamed.message_type = in_Renamed.read_octet();
			// message_size arrives as a CORBA unsigned long and is stored in an int.
			result_Renamed.message_size = in_Renamed.read_ulong();
			return result_Renamed;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, MessageHeader_1_0 val)
		{
			// A magic array of any other length, for example three chars, fails with MARSHAL
			// before anything is written to the stream.
			int tmp_len0 = val.magic.Length;
			if (tmp_len0 != 4)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			out_Renamed.write_char_array(val.magic, 0, tmp_len0);
			VersionHelper.write(out_Renamed, val.GIOP_version);
			out_Renamed.write_boolean(val.byte_order);
			out_Renamed.write_octet(val.message_type);
			out_Renamed.write_ulong(val.message_size);
		}
	}
}
