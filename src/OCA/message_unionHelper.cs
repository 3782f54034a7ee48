/*
 * Marshals message_union, a discriminated union keyed by message_type whose active branch holds
 * either a message_id or a wide string. On the wire the discriminator comes first as an unsigned
 * long, followed only by the active branch's data. read and write switch on the same two values, 0
 * and 1. The union TypeCode, built once and cached, ties each branch to its label Any and to the
 * discriminator's enum TypeCode.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    using System;

    internal class message_unionHelper {
	
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, message_union val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static message_union extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			message_union result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
            BusinessObjects.ThirdParty.OMG.CORBA.ORB init = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.UnionMember[] members = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember[2];
				
				members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[0].name = "msgId";
				// Branch 0, msgId, takes its type from message_idHelper and is labelled with enum
				// value 0 (mt_id).
				members[0].type = message_idHelper.type();
				members[0].label = init.create_any();
				message_typeHelper.insert(members[0].label, message_type.from_int(0));
				
				members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[1].name = "msgString";
				// Branch 1, msgString, holds a wide string and is labelled with enum value 1
				// (mt_string).
				members[1].type = init.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				members[1].label = init.create_any();
				message_typeHelper.insert(members[1].label, message_type.from_int(1));
				BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _disTypeCode = message_typeHelper.type();
				typeCode_ = init.create_union_tc(id(), "message_union", _disTypeCode, members);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/message_union:1.0";
		}
		
		public static message_union read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
            message_union _object = new message_union();
            message_type _o_disTag = message_typeHelper.read(in_Renamed);
			// A discriminator other than 0 or 1 matches no case, so the returned union has no
			// branch set and nothing more is read from the stream.
			switch (_o_disTag.value_Renamed())
			{
				case 0: 
					message_id tmp_msgId;
					tmp_msgId = message_idHelper.read(in_Renamed);
					_object.msgId(tmp_msgId);
					break;
				
				case 1: 
					System.String tmp_msgString;
					tmp_msgString = in_Renamed.read_wstring();
					_object.msgString(tmp_msgString);
					break;
				}
            return _object;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, message_union val)
		{
			// The discriminator is written before the branch, in the order read expects; for
			// example, a union holding a string writes 1 and then the wide string.
			message_type _d_ = val.discriminator();
			message_typeHelper.write(out_Renamed, _d_);
			switch (_d_.value_Renamed())
			{
				
				case 0: 
					message_id tmp_msgId;
					tmp_msgId = val.msgId();
					message_idHelper.write(out_Renamed, tmp_msgId);
					break;
				
				case 1: 
					System.String tmp_msgString;
					tmp_msgString = val.msgString();
					out_Renamed.write_wstring(tmp_msgString);
					break;
				}
		}
	}
}
