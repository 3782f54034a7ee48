/*
 * Converts AdmLoadCacheExplicitInStruct, a struct with a single wide-string ObjectID, to and from
 * CORBA streams and Any containers. The write and read methods each handle just that one string,
 * and insert and extract wrap them in an Any. The type() method builds the one-member struct type
 * code on first call and reuses it from a static field.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitInStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	
	
	/// <summary> Helper class for : AdmLoadCacheExplicitInStruct
	/// </summary>
    public sealed class AdmLoadCacheExplicitInStructHelper
	{
		public static void  insert(Any any, AdmLoadCacheExplicitInStruct val)
		{
			OutputStream os = any.create_output_stream();
			write(os, val);
			any.read_value(os.create_input_stream(), type());
		}
				
		public static AdmLoadCacheExplicitInStruct extract(Any any)
		{
			AdmLoadCacheExplicitInStruct result;
			// Decoding proceeds only for an equivalent type code; any other Any raises
			// BAD_OPERATION.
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
				_members[0].name = "ObjectID";
				_members[0].type = orb.get_primitive_tc(TCKind.tk_wstring);
				typeCode_ = orb.create_struct_tc(id(), "AdmLoadCacheExplicitInStruct", _members);
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAs/Batch/AdmLoadCacheExplicitInStruct:1.0";
		}
		
		public static AdmLoadCacheExplicitInStruct read(InputStream in_Renamed)
		{
			AdmLoadCacheExplicitInStruct result = new AdmLoadCacheExplicitInStruct();
			result.ObjectID = in_Renamed.read_wstring();
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, AdmLoadCacheExplicitInStruct val)
		{	
			// The encoding is the ObjectID wide string alone, so read must consume exactly one
			// wide string to stay aligned.
			out_Renamed.write_wstring(val.ObjectID);
		}
	}
}
