/*
 * Marshals BatchInTag values as unsigned longs holding each tag's integer value, and gives the
 * enum its CORBA TypeCode. read and write are exact inverses through value_Renamed and from_int.
 * insert and extract use the cached TypeCode to store and check tags in Any values, including the
 * union labels built in BatchInChunkHelper.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	internal class BatchInTagHelper {
		/// <summary>
		/// Cached enum TypeCode, null until type() first runs.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag result;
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
				// The names are listed in ordinal order. An enum TypeCode numbers its members by
				// position, so index n must name the tag whose value is n.
				string[] members = new string[15];
				members[0] = "LoadCacheBoolInTAG";
				members[1] = "LoadCacheDWordInTAG";
				members[2] = "LoadCacheStringInTAG";
				members[3] = "AdmLoadCacheBoolInTAG";
				members[4] = "AdmLoadCacheDWordInTAG";
				members[5] = "AdmLoadCacheStringInTAG";
				members[6] = "GrantRightBoolInTAG";
				members[7] = "GrantRightDWordInTAG";
				members[8] = "GrantRightStringInTAG";
				members[9] = "RemoveRightInTAG";
				members[10] = "PrincipalsInTAG";
				members[11] = "ProgIdsWithCustomRightsInTAG";
				members[12] = "CheckExplicitRightDenyInTAG";
				members[13] = "AdmLoadCacheExplicitBoolInTAG";
				members[14] = "AdmLoadCacheExplicitDWordInTAG";
				typeCode_ = orb.create_enum_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.id(), "BatchInTag", members);
			}
			return typeCode_;
		}
		
		public static string id() {
			return "IDL:OCA/OCAs/Batch/BatchInTag:1.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// An incoming value outside 0 to 14 throws from from_int instead of producing a tag.
			return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.from_int(in_Renamed.read_ulong());
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag val) {
			// Example: GrantRightStringInTAG goes out as ulong 8.
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
