/*
 * Converts plugin_category values to and from CORBA Any values and streams, marshalling each one
 * as an unsigned long ordinal. type() builds the enum TypeCode once and caches it, and insert()
 * and extract() use it to tag and check the Any.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage
{
	internal class plugin_categoryHelper
	{
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, plugin_category val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Writes the value to a scratch stream, then loads it back into the Any tagged with
			// the enum TypeCode.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static plugin_category extract(Any any)
		{
			// An Any holding any other type raises BAD_OPERATION instead of being decoded.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                // Array position is the ordinal that names each member; for example, Admin is 2.
                string[] enumMembers = new string[6];
                enumMembers[0] = "Unknown";
                enumMembers[1] = "Desktop";
                enumMembers[2] = "Admin";
                enumMembers[3] = "Auth";
                enumMembers[4] = "Dest";
                enumMembers[5] = "Meta";
                typeCode_ = orb.create_enum_tc(id(), "plugin_category", enumMembers);
            }
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAd/PluginDistribution/plugin_category:1.0";
		}
		
		public static plugin_category read(InputStream in_Renamed)
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_category.from_int(in_Renamed.read_ulong());
		}
		
		public static void  write(OutputStream out_Renamed, plugin_category val)
		{
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
