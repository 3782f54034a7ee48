/*
 * Marshals the Platform enum as a CORBA unsigned long and describes it with an enum TypeCode. Any
 * insertion and extraction reuse read and write. The TypeCode, built once in type(), lists member
 * names in the same order as the Platform constants, so positions match wire values.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage
{
	internal class PlatformHelper
	{
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, Platform val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static Platform extract(Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				// Unlike the other helpers, this one obtains the ORB from ORB.init() rather than
				// ORBHelper.init().
				ORB orb = ORB.init();
                // Each name is stored at the index given by its constant, so enumMembers[1] is
                // "Win32_x86", matching wire value 1. The array length of 7 must track the number
                // of Platform values.
                string[] enumMembers = new string[7];
                enumMembers[Platform._NOT_SUPPORTED] = "NOT_SUPPORTED";
                enumMembers[Platform._Win32_x86] = "Win32_x86";
                enumMembers[Platform._Solaris_sparc] = "Solaris_sparc";
                enumMembers[Platform._Linux_x86] = "Linux_x86";
                enumMembers[Platform._AIX_rs6000] = "AIX_rs6000";
                enumMembers[Platform._HPUX_risc] = "HPUX_risc";
                enumMembers[Platform._PLATFORM_INDEPENDENT] = "PLATFORM_INDEPENDENT";
                typeCode_ = orb.create_enum_tc(id(), "Platform", enumMembers);
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAd/PluginDistributionEx/Platform:1.0";
		}
		
		public static Platform read(InputStream in_Renamed)
		{
			// Decodes the unsigned long and looks it up through from_int. A wire value of 7 or
			// more throws IndexOutOfRangeException instead of producing a Platform.
			return Platform.from_int(in_Renamed.read_ulong());
		}
		
		public static void  write(OutputStream out_Renamed, Platform val)
		{
			// Writes the instance's integer value: Solaris_sparc goes out as 2. A null val would
			// fail on this call.
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}
}
