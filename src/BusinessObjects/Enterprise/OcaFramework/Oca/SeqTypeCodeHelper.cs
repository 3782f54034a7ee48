/*
 * Converts arrays of CORBA TypeCode objects to and from an aliased, unbounded sequence whose
 * elements are themselves typecodes. write emits a ulong count followed by each element through
 * write_TypeCode, and read rebuilds the array with read_TypeCode in the same order. insert and
 * extract wrap write and read, tagging or checking the Any with the typecode that type() builds on
 * first need and caches in typeCode_. SeqTypeCodeHolder delegates to the same methods, so any
 * change to the layout here reaches both.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class SeqTypeCodeHelper
	{
		#region typecode / any conversion
		/// <summary>
		/// Null until type() first builds it. Later calls from type(), insert and extract reuse the
		/// same instance.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.CORBA.TypeCode[] val)
		{
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
            write(out_Renamed, val);
            // Reading the written bytes back with the alias typecode leaves the Any tagged as this
            // sequence type.
            any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any holding a different type throws BAD_OPERATION before decoding begins.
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
					// The element typecode is the primitive TypeCode kind. With a bound of 0 the
					// sequence is unbounded, and the alias names it with the id from id().
					typeCode_ = orb.create_alias_tc(
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqTypeCodeHelper.id(),
						"SeqTypeCode",
						orb.create_sequence_tc(
							0,
							orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_TypeCode)));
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
			return "IDL:img.galteto.com/OCA/SeqTypeCode:1.0";
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			int _len0 = in_Renamed.read_ulong();
			// A negative count throws MARSHAL before any typecode is read. A count of 0 yields an
			// empty array.
			if (_len0 < 0)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			System.Collections.Generic.List<BusinessObjects.ThirdParty.OMG.CORBA.TypeCode> r = new System.Collections.Generic.List<BusinessObjects.ThirdParty.OMG.CORBA.TypeCode>();
			for (int _o1 = 0; _o1 < _len0; ++_o1)
				r.Add(in_Renamed.read_TypeCode());
			return r.ToArray();
		}
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.TypeCode[] val)
		{
			// val must be non-null. The count goes first so that read knows how many typecodes
			// follow.
			out_Renamed.write_ulong(val.Length);
			for (int _i0 = 0; _i0 < val.Length; ++_i0)
				out_Renamed.write_TypeCode(val[_i0]);
		}
		#endregion
	}
}
