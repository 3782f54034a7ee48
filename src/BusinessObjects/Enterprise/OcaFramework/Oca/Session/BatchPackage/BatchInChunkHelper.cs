/*
 * Converts the BatchInChunk union between its in-memory form and its CORBA stream and Any forms. A
 * chunk carries one of fifteen request structures, and a BatchInTag discriminator says which one.
 * write sends the tag followed by that arm's struct. read takes the tag first and uses it to pick
 * the struct helper that decodes the rest. type() builds the union TypeCode once and caches it in
 * typeCode_, and insert and extract use it to label and check Any values. The tag values 0 to 14
 * in both switches, the label order in type() and BatchInTag's constants all have to agree.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	/// <summary>
	/// All members are static, and the only state kept between calls is the cached TypeCode.
	/// </summary>
	internal class BatchInChunkHelper {
		/// <summary>
		/// Cached union TypeCode. It is null until the first type() call builds it, and every later
		/// call returns this same object.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		/// <summary>
		/// Stores val in the Any by marshalling it and then having the Any read those bytes back
		/// together with the union TypeCode. The Any ends up carrying both the value and its type.
		/// </summary>
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The input stream is made from the same output stream, so it yields exactly the bytes
			// write produced above, and type() labels them as a BatchInChunk.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>
		/// Returns the chunk held in the Any, decoding it afresh from the Any's stream on each
		/// call.
		/// </summary>
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk result;
			// Uses TypeCode equivalence, not reference equality, so a TypeCode built separately
			// for the same union shape also passes.
			if (any.type().equivalent(type())) {
					result = read(any.create_input_stream());
			}
			else {
				// An Any holding any other type, including an empty Any, is rejected with
				// BAD_OPERATION instead of being decoded as a chunk.
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		
		/// <summary>
		/// Builds the union TypeCode on first use. It creates one UnionMember per arm, each with
		/// the arm's name, the TypeCode of its struct and a label Any holding the matching
		/// BatchInTag. It then creates a union TypeCode over the BatchInTag enum discriminator.
		/// </summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
			BusinessObjects.ThirdParty.OMG.CORBA.ORB orb;
			// The build is lazy, so the TypeCodes of the arm structs and of BatchInTag are fetched
			// from their helpers only at this point.
			if (typeCode_ == null) {
				// The ORB is used here only as a factory for the label Anys and for the union
				// TypeCode.
				orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// There are fifteen slots, one per BatchInTag value. Adding a tag needs both a
				// larger array here and a new member block below.
				BusinessObjects.ThirdParty.OMG.CORBA.UnionMember[] members = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember[15];
				
				// Each member is built in the same four steps. The label Any is filled through
				// BatchInTagHelper.insert, so it carries the enum TypeCode that matches the
				// discriminator type passed to create_union_tc.
				members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[0].name = "LoadCacheBool";
				members[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.type();
				members[0].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[0].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.LoadCacheBoolInTAG);
				
				// Members 0 to 2 share LoadCacheInStruct, and members 3 to 5 share
				// AdmLoadCacheInStruct. Only the names and labels tell them apart, so the label,
				// not the struct type, picks the arm.
				members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[1].name = "LoadCacheDWord";
				members[1].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.type();
				members[1].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[1].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.LoadCacheDWordInTAG);
				members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[2].name = "LoadCacheString";
				members[2].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.type();
				members[2].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[2].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.LoadCacheStringInTAG);
				
				members[3] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[3].name = "AdmLoadCacheBool";
				members[3].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.type();
				members[3].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[3].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.AdmLoadCacheBoolInTAG);
				members[4] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[4].name = "AdmLoadCacheDWord";
				members[4].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.type();
				members[4].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[4].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.AdmLoadCacheDWordInTAG);
				
				members[5] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[5].name = "AdmLoadCacheString";
				members[5].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.type();
				members[5].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[5].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.AdmLoadCacheStringInTAG);
				
				// Members 6 to 12 each have a struct type of their own.
				members[6] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[6].name = "GrantRightBool";
				members[6].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStructHelper.type();
				members[6].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[6].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.GrantRightBoolInTAG);
				
				members[7] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[7].name = "GrantRightDWord";
				members[7].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStructHelper.type();
				members[7].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[7].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.GrantRightDWordInTAG);
				
				members[8] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[8].name = "GrantRightString";
				members[8].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStructHelper.type();
				members[8].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[8].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.GrantRightStringInTAG);
				
				members[9] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[9].name = "RemoveRight";
				members[9].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStructHelper.type();
				members[9].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[9].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.RemoveRightInTAG);
				
				members[10] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[10].name = "GetPrincipals";
				members[10].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.type();
				members[10].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[10].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.PrincipalsInTAG);
				
				members[11] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[11].name = "GetProgIdsWithCustomRights";
				members[11].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsInStructHelper.type();
				members[11].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[11].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.ProgIdsWithCustomRightsInTAG);
				
				members[12] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[12].name = "CheckExplicitRightDeny";
				members[12].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStructHelper.type();
				members[12].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[12].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.CheckExplicitRightDenyInTAG);
			
				// Members 13 and 14 share AdmLoadCacheExplicitInStruct, like the earlier shared
				// groups.
				members[13] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[13].name = "AdmLoadCacheExplicitBool";
				members[13].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.type();
				members[13].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[13].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.AdmLoadCacheExplicitBoolInTAG);
				
				members[14] = new BusinessObjects.ThirdParty.OMG.CORBA.UnionMember();
				members[14].name = "AdmLoadCacheExplicitDWord";
				members[14].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.type();
				members[14].label = orb.create_any();
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.insert(members[14].label, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag.AdmLoadCacheExplicitDWordInTAG);
				// The discriminator TypeCode is the BatchInTag enum, so both the labels and the
				// value on the wire are enum ordinals.
				BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _discriminator = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.type();
				// The union is named by the repository id from id(). The result is stored, so the
				// work above runs only while typeCode_ is still null.
				typeCode_ = orb.create_union_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.id(), "BatchInChunk", _discriminator, members);
			}
			return typeCode_;
		}
		
		/// <summary>
		/// Repository id string that names this union inside its TypeCode.
		/// </summary>
		public static string id() {
			return "IDL:OCA/OCAs/Batch/BatchInChunk:1.0";
		}
		
		/// <summary>
		/// Decodes one chunk: first the tag, then exactly one struct chosen by it. Example: a
		/// stream holding ulong 9 followed by a RemoveRightInStruct yields a chunk set through
		/// RemoveRight.
		/// </summary>
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// u starts empty and receives its arm from one of the setters below.
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk u = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk();
			// A tag value outside 0 to 14 fails inside BatchInTag.from_int, before the switch
			// runs.
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag disc = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.read(in_Renamed);
			
			// The case numbers are the BatchInTag constants written as literals, so they must stay
			// equal to them.
			switch (disc.value_Renamed())
			{
				// Cases 0 to 2 decode the same struct type and differ only in which setter of u
				// receives it.
				case 0: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.read(in_Renamed);
				u.LoadCacheBool(tmp);
			}
				break;
				case 1: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.read(in_Renamed);
				u.LoadCacheDWord(tmp);
			}
				break;
				case 2: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.read(in_Renamed);
				u.LoadCacheString(tmp);
			}
				break;
				// Cases 3 to 5 follow the same pattern with AdmLoadCacheInStruct.
				case 3: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.read(in_Renamed);
				u.AdmLoadCacheBool(tmp);
			}
				break;
				case 4: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.read(in_Renamed);
				u.AdmLoadCacheDWord(tmp);
			}
				break;
				case 5: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.read(in_Renamed);
				u.AdmLoadCacheString(tmp);
			}
				break;
				// Cases 6 to 12 each read a struct type of their own.
				case 6: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStructHelper.read(in_Renamed);
				u.GrantRightBool(tmp);
			}
				break;
				case 7: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStructHelper.read(in_Renamed);
				u.GrantRightDWord(tmp);
			}
				break;
				case 8: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStructHelper.read(in_Renamed);
				u.GrantRightString(tmp);
			}
				break;
				case 9: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStructHelper.read(in_Renamed);
				u.RemoveRight(tmp);
			}
				break;
				case 10: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.read(in_Renamed);
				u.GetPrincipals(tmp);
			}
				break;
				case 11: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsInStructHelper.read(in_Renamed);
				u.GetProgIdsWithCustomRights(tmp);
			}
				break;
				case 12: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStructHelper.read(in_Renamed);
				u.CheckExplicitRightDeny(tmp);
			}
				break;
				// Cases 13 and 14 share AdmLoadCacheExplicitInStruct and differ only in the
				// setter.
				case 13: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.read(in_Renamed);
				u.AdmLoadCacheExplicitBool(tmp);
			}
				break;
				case 14: {
				BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStruct tmp = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.read(in_Renamed);
				u.AdmLoadCacheExplicitDWord(tmp);
			}
				break;
			}
			// The tag and struct bytes have been consumed, leaving the stream positioned at the
			// next value, such as the next chunk in BatchInStreamHelper.read.
			return u;
		}
		
		/// <summary>
		/// Encodes one chunk in the same order read expects: the discriminator as a ulong, then the
		/// struct of the arm it selects. Example: a chunk whose discriminator is
		/// GrantRightDWordInTAG writes 7, followed by the GrantRightDWordInStruct from
		/// val.GrantRightDWord().
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk val) {
		// The discriminator decides which accessor is called, so only the arm that matches it is
		// taken from val.
		BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag disc = val.discriminator();
		// The tag is written before the body because read needs it to know which struct follows.
		BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.write(out_Renamed, disc);
		
		// These case numbers are the same literals used in read. Both switches must map each tag
		// to the same struct helper, or the peer decodes the wrong layout.
		switch (disc.value_Renamed()) {
			// Cases 0 to 2 fetch through different accessors but share LoadCacheInStructHelper.
			// The tag written above is therefore the only thing on the wire that separates them.
			case 0:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = val.LoadCacheBool();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 1:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = val.LoadCacheDWord();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 2:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct tmp = val.LoadCacheString();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			// Cases 3 to 5 likewise share AdmLoadCacheInStructHelper.
			case 3:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = val.AdmLoadCacheBool();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 4:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = val.AdmLoadCacheDWord();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 5:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStruct tmp = val.AdmLoadCacheString();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.write(out_Renamed, tmp);
			}
			break;
			// Cases 6 to 12 each use the helper of their own struct type.
			case 6:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStruct tmp = val.GrantRightBool();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 7:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct tmp = val.GrantRightDWord();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 8:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStruct tmp = val.GrantRightString();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 9:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStruct tmp = val.RemoveRight();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RemoveRightInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 10:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStruct tmp = val.GetPrincipals();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 11:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsInStruct tmp = val.GetProgIdsWithCustomRights();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 12:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct tmp = val.CheckExplicitRightDeny();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStructHelper.write(out_Renamed, tmp);
			}
			break;
			// Cases 13 and 14 share AdmLoadCacheExplicitInStructHelper.
			case 13:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStruct tmp = val.AdmLoadCacheExplicitBool();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.write(out_Renamed, tmp);
			}
			break;
			case 14:
			{
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStruct tmp = val.AdmLoadCacheExplicitDWord();
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper.write(out_Renamed, tmp);
			}
			break;
		}
		}
	}
}
