/*
 * Handles ServiceContextList, an alias for an unbounded sequence of ServiceContext, as
 * ServiceContext[] arrays. read and write use a ulong count followed by each element in
 * ServiceContextHelper's encoding. insert and extract go through read and write and use the alias
 * TypeCode that type() builds once and caches.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class ServiceContextListHelper
	{
		
		/// <summary>
		/// Alias TypeCode cached after its first use.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ServiceContext[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static ServiceContext[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			ServiceContext[] result;
			// An Any with a mismatched TypeCode raises BAD_OPERATION and is not decoded.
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
				typeCode_ = orb.create_alias_tc(id(), "ServiceContextList", orb.create_sequence_tc(0, ServiceContextHelper.type()));
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/ServiceContextList:1.0";
		}
		
		public static ServiceContext[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			ServiceContext[] result;
			// Example: a count of 2 reads two ServiceContexts back to back, each made of an id, a
			// byte count and the bytes.
			int result_size = in_Renamed.read_ulong();
			result = new ServiceContext[result_size];
			for (int result_index = 0; result_index < result_size; result_index++)
			{
				result[result_index] = ServiceContextHelper.read(in_Renamed);
			}
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ServiceContext[] val)
		{
			// val must not be null, and its elements are written in array order.
			int result_size = val.Length;
			out_Renamed.write_ulong(result_size);
			for (int result_index = 0; result_index < result_size; result_index++)
			{
				ServiceContextHelper.write(out_Renamed, val[result_index]);
			}
		}
	}
}
