/*
 * Marshals BatchInStream, an unbounded sequence of BatchInChunk unions, held as a C# array. The
 * wire form is a ulong element count followed by each chunk in order, encoded through
 * BatchInChunkHelper. type() caches an alias TypeCode over that sequence, and insert and extract
 * move arrays in and out of Any values through it, rejecting other types with BAD_OPERATION.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	internal class BatchInStreamHelper {
		/// <summary>
		/// Cached alias TypeCode, built on the first type() call and reused afterwards.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] result;
			if (any.type().equivalent(type())) {
					result = read(any.create_input_stream());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
			BusinessObjects.ThirdParty.OMG.CORBA.ORB orb;
			if (typeCode_ == null) {
				orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// A bound of 0 makes the sequence unbounded. The alias gives it the BatchInStream
				// name and id around the element TypeCode from BatchInChunkHelper.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInStreamHelper.id(), "BatchInStream", orb.create_sequence_tc(0, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.type()));
			}
			return typeCode_;
		}
		
		public static string id() {
			return "IDL:OCA/OCAs/Batch/BatchInStream:1.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// The count comes first and sizes the array before any chunk is read. A count of 0
			// gives an empty array and reads nothing more.
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] result_ = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[in_Renamed.read_ulong()];
			for (int i_ = 0, size_ = result_.Length; i_ < size_; i_++) {
				result_[i_] = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.read(in_Renamed);
			}
			return result_;
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] val) {
			// val must be non-null, and an empty array writes only the count 0. Example: two
			// chunks write 2, then the first chunk's tag and struct, then the second's.
			int size_ = val.Length;
			out_Renamed.write_ulong(size_);
			for (int i_ = 0; i_ < size_; i_++) {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.write(out_Renamed, val[i_]);
			}
		}
	}
}
