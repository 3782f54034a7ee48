/*
 * Gives Platform a second IDL name, Platform_Type, through an alias TypeCode. Its encoding is
 * exactly Platform's, because read and write delegate to PlatformHelper. Only type() and id()
 * differ, and the alias TypeCode wraps PlatformHelper's enum TypeCode.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage
{
	internal class Platform_TypeHelper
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
			// The check runs against the alias TypeCode, while the value itself is decoded as a
			// plain Platform.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				// The alias TypeCode takes PlatformHelper's enum TypeCode as its content, so that
				// TypeCode is built first if it is not cached yet.
				typeCode_ = orb.create_alias_tc(id(), "Platform_Type", BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.PlatformHelper.type());
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAd/PluginDistributionEx/Platform_Type:1.0";
		}
		
		public static Platform read(InputStream in_Renamed)
		{
			// Both directions forward to PlatformHelper, so a Platform_Type value and a Platform
			// value look identical on the stream.
			return BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.PlatformHelper.read(in_Renamed);
		}
		
		
		public static void  write(OutputStream out_Renamed, Platform val)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.PlatformHelper.write(out_Renamed, val);
		}
	}
}
