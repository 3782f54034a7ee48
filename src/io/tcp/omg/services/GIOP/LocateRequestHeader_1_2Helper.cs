/*
 * Converts LocateRequestHeader_1_2 values to and from CORBA streams and Any values, and describes
 * them with a struct type code that is built on first use. read, write and the type code all
 * handle the fields in the same order, request_id then target, so a change to one must be made in
 * all three. insert and extract go through write and read.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class LocateRequestHeader_1_2Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		/// <summary>
		/// Marshals val into a fresh stream from the Any, then loads the Any from those bytes,
		/// tagged with this struct's type code.
		/// </summary>
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, LocateRequestHeader_1_2 val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static LocateRequestHeader_1_2 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any holding any other type is rejected with BAD_OPERATION instead of being read
			// as this struct.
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
			// Built on the first call and cached in typeCode_, so later calls return the same
			// instance.
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "request_id";
				_members0[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "target";
				_members0[1].type = TargetAddressHelper.type();
				typeCode_ = orb.create_struct_tc(LocateRequestHeader_1_2Helper.id(), "LocateRequestHeader_1_2", _members0);
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/GIOP/LocateRequestHeader_1_2:1.0";
		}
		
		public static LocateRequestHeader_1_2 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			LocateRequestHeader_1_2 result_Renamed = new LocateRequestHeader_1_2();
			result_Renamed.request_id = in_Renamed.read_ulong();
			result_Renamed.target = TargetAddressHelper.read(in_Renamed);
			return result_Renamed;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, LocateRequestHeader_1_2 val)
		{
			out_Renamed.write_ulong(val.request_id);
			TargetAddressHelper.write(out_Renamed, val.target);
		}
	}
}
