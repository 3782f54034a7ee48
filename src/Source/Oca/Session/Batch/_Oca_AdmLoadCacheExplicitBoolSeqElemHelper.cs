/*
 * Converts AdmLoadCacheExplicitBoolSeqElem, one element of the bool out struct's sequence, to and
 * from CORBA streams and Any containers. The read and write methods walk the same four fields in
 * the same order: the Right value through RIGHTHelper, two wide strings, then a boolean. The
 * insert and extract methods wrap them. The type() method caches a struct type code listing those
 * members in that order, with Right described by RIGHTHelper.type().
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitBoolSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	
	
	/// <summary> Helper class for : AdmLoadCacheExplicitBoolSeqElem
	/// </summary>
    public sealed class AdmLoadCacheExplicitBoolSeqElemHelper
	{
		public static void  insert(Any any, AdmLoadCacheExplicitBoolSeqElem val)
		{
			OutputStream os = any.create_output_stream();
			write(os, val);
			any.read_value(os.create_input_stream(), type());
		}
				
		public static AdmLoadCacheExplicitBoolSeqElem extract(Any any)
		{
			AdmLoadCacheExplicitBoolSeqElem result;
			// A type code that is not equivalent raises BAD_OPERATION rather than being decoded.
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
				StructMember[] _members = new StructMember[4];
				_members[0] = new StructMember();
				_members[0].name = "Right";
				// Right's type code comes from RIGHTHelper, so this element's description stays in
				// step with however that helper encodes Right.
				_members[0].type = RIGHTHelper.type();
				_members[1] = new StructMember();
				_members[1].name = "ObjectType";
				_members[1].type = orb.get_primitive_tc(TCKind.tk_wstring);
				_members[2] = new StructMember();
				_members[2].name = "PrincipalID";
				_members[2].type = orb.get_primitive_tc(TCKind.tk_wstring);
				_members[3] = new StructMember();
				_members[3].name = "Allowed";
				_members[3].type = orb.get_primitive_tc(TCKind.tk_boolean);
				typeCode_ = orb.create_struct_tc(id(), "AdmLoadCacheExplicitBoolSeqElem", _members);
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAs/Batch/AdmLoadCacheExplicitBoolSeqElem:1.0";
		}
		
		public static AdmLoadCacheExplicitBoolSeqElem read(InputStream in_Renamed)
		{
			AdmLoadCacheExplicitBoolSeqElem result = new AdmLoadCacheExplicitBoolSeqElem();
			result.Right = RIGHTHelper.read(in_Renamed);
			result.ObjectType = in_Renamed.read_wstring();
			result.PrincipalID = in_Renamed.read_wstring();
			result.Allowed = in_Renamed.read_boolean();
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, AdmLoadCacheExplicitBoolSeqElem val)
		{	
			// Order must match read: Right, ObjectType, PrincipalID, Allowed. Swapping the two
			// wide strings would still decode without error but put each value in the other field.
			RIGHTHelper.write(out_Renamed, val.Right);
			out_Renamed.write_wstring(val.ObjectType);
			out_Renamed.write_wstring(val.PrincipalID);
			out_Renamed.write_boolean(val.Allowed);
		}
	}
}
