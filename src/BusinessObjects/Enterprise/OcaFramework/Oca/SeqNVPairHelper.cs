/*
 * Converts arrays of nameValuePair to and from an aliased, unbounded sequence. Each element is
 * handed to nameValuePair_TYPEHelper, so this helper controls only the count prefix, the loop and
 * the typecode, not the element layout. write emits the count as a ulong and then each pair, and
 * read mirrors that. insert and extract wrap write and read with the lazily cached typecode from
 * type(). SeqNVPairHolder uses the same methods.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class SeqNVPairHelper
	{
		#region typecode / any conversion
		/// <summary>
		/// Null until the first type() call builds it. That first call also pulls in
		/// nameValuePair_TYPEHelper.type() for the element typecode.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, nameValuePair[] val)
		{
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
            write(out_Renamed, val);
            // Reading the written bytes back under the alias typecode leaves the Any tagged so
            // that extract's equivalence check passes.
            any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static nameValuePair[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any whose typecode is not equivalent to this alias throws BAD_OPERATION and
			// nothing is read.
			if (!any.type().equivalent(type()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read(any.create_input_stream());
		}
		
		/// <summary>
		/// Return the OMG typecode for this class 
		/// </summary>
		/// <returns>The OMG typecode for this class</returns>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
				{
				    BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
					typeCode_ = orb.create_alias_tc(
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqNVPairHelper.id(),
						"SeqNVPair",
						orb.create_sequence_tc(
							0,
							nameValuePair_TYPEHelper.type()));
				}
			return typeCode_;
		}
		#endregion
		
		#region read / write
		/// <summary>
		/// Return the CORBA repository id
		/// </summary>
		/// <returns>The repository id</returns>
		public static string  id()
		{
			return "IDL:img.galteto.com/OCA/SeqNVPair:1.0";
		}
		
		public static nameValuePair[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			int _len0 = in_Renamed.read_ulong();
			// A negative count throws MARSHAL before any pair is read. A count of 0 gives an empty
			// array.
			if (_len0 < 0)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			System.Collections.Generic.List<nameValuePair> r = new System.Collections.Generic.List<nameValuePair>();
			for (int _o1 = 0; _o1 < _len0; ++_o1)
				r.Add(nameValuePair_TYPEHelper.read(in_Renamed));
			return r.ToArray();
		}
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, nameValuePair[] val)
		{
			// The count must come before the elements, because read uses it to decide how many
			// pairs to decode.
			out_Renamed.write_ulong(val.Length);
			for (int _i0 = 0; _i0 < val.Length; ++_i0)
				nameValuePair_TYPEHelper.write(out_Renamed, val[_i0]);
		}
		#endregion
	}
}
