/*
 * Handles ServiceId, an alias of CORBA ulong held here as a C# int, for Any insertion and
 * extraction, stream reads and writes, and TypeCode lookup. The wire form is a single ulong.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class ServiceIdHelper
	{
		
		/// <summary>
		/// Alias TypeCode built on the first type() call and reused afterwards.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			int result;
			// An Any holding a TypeCode that is not equivalent to this alias raises BAD_OPERATION.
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
			BusinessObjects.ThirdParty.OMG.CORBA.ORB orb;
			if (typeCode_ == null)
			{
				orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_alias_tc(id(), "ServiceId", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong));
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/ServiceId:1.0";
		}
		
		public static int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// ServiceContextHelper reads each context_id through this method, so the id is the
			// first ulong of each ServiceContext.
			return in_Renamed.read_ulong();
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
		{
			out_Renamed.write_ulong(val);
		}
	}
}
