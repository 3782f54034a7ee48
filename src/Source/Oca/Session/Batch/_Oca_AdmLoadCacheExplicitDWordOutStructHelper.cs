/*
 * Converts AdmLoadCacheExplicitDWordOutStruct, which wraps one unbounded sequence of
 * AdmLoadCacheExplicitDWordSeqElem, to and from CORBA streams and Any containers. The layout is a
 * ulong count followed by that many elements, each encoded by
 * AdmLoadCacheExplicitDWordSeqElemHelper. The insert and extract methods go through write and
 * read. The type() method builds the struct type code on first use and keeps it in a static field.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitDWordOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper;
using AdmLoadCacheExplicitDWordSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	
	
	/// <summary> Helper class for : AdmLoadCacheExplicitDWordOutStruct
	/// </summary>
    public sealed class AdmLoadCacheExplicitDWordOutStructHelper
	{
		public static void  insert(Any any, AdmLoadCacheExplicitDWordOutStruct val)
		{
			OutputStream os = any.create_output_stream();
			write(os, val);
			any.read_value(os.create_input_stream(), type());
		}
				
		public static AdmLoadCacheExplicitDWordOutStruct extract(Any any)
		{
			AdmLoadCacheExplicitDWordOutStruct result;
			// Decodes only when the Any's type code is equivalent to this struct's, and otherwise
			// throws BAD_OPERATION.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		
		private static TypeCode typeCode_;
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = Helper.ORBHelper.init();
				StructMember[] _members = new StructMember[1];
				_members[0] = new StructMember();
				_members[0].name = "Elements";
				_members[0].type = orb.create_sequence_tc(0,AdmLoadCacheExplicitDWordSeqElemHelper.type());
				typeCode_ = orb.create_struct_tc(id(), "AdmLoadCacheExplicitDWordOutStruct", _members);
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAs/Batch/AdmLoadCacheExplicitDWordOutStruct:1.0";
		}
		
		public static AdmLoadCacheExplicitDWordOutStruct read(InputStream in_Renamed)
		{
			AdmLoadCacheExplicitDWordOutStruct result = new AdmLoadCacheExplicitDWordOutStruct();
			// For a count of 3, the array is sized to 3 and filled by three element reads in
			// stream order.
			int _len0 = in_Renamed.read_ulong();
			result.Elements = new AdmLoadCacheExplicitDWordSeqElem[_len0];
			for (int _o1 = 0; _o1 < _len0; ++_o1)
				result.Elements[_o1] = AdmLoadCacheExplicitDWordSeqElemHelper.read(in_Renamed);
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, AdmLoadCacheExplicitDWordOutStruct val)
		{	
			// Writes the count before the elements so read can size its array; a null Elements
			// throws here before anything is written.
			out_Renamed.write_ulong(val.Elements.Length);
			for (int _i0 = 0; _i0 < val.Elements.Length; ++_i0)
				AdmLoadCacheExplicitDWordSeqElemHelper.write(out_Renamed, val.Elements[_i0]);
		}
	}
}
