/*
 * Handles TaggedComponentSeq, an alias for an unbounded sequence of TaggedComponent, as
 * TaggedComponent[] arrays. It uses the same encoding as MultipleComponentProfileHelper, a ulong
 * count followed by the elements, but it has its own repository id and alias name. insert and
 * extract go through read and write with the alias TypeCode that type() caches.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedComponentSeqHelper
	{
		
		/// <summary>
		/// Alias TypeCode cached after its first use.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, TaggedComponent[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static TaggedComponent[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			TaggedComponent[] result;
			// Decodes only when the Any's TypeCode is equivalent to this alias and otherwise
			// throws BAD_OPERATION.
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
				typeCode_ = orb.create_alias_tc(id(), "TaggedComponentSeq", orb.create_sequence_tc(0, TaggedComponentHelper.type()));
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:omg.org/IOP/TaggedComponentSeq:1.0";
		}
		
		public static TaggedComponent[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			TaggedComponent[] result;
			// A count of 0 gives an empty array, and any other count reads that many elements in
			// stream order.
			int result_size = in_Renamed.read_ulong();
			result = new TaggedComponent[result_size];
			for (int result_index = 0; result_index < result_size; result_index++)
			{
				result[result_index] = TaggedComponentHelper.read(in_Renamed);
			}
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, TaggedComponent[] val)
		{
			// val must not be null, because its Length is the count written ahead of the elements.
			int result_size = val.Length;
			out_Renamed.write_ulong(result_size);
			for (int result_index = 0; result_index < result_size; result_index++)
			{
				TaggedComponentHelper.write(out_Renamed, val[result_index]);
			}
		}
	}
}
