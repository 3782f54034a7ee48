/*
 * Gives plugin_category a second IDL name, Plugin_Cat_Type, through an alias TypeCode. Values are
 * encoded and decoded by plugin_categoryHelper, so on the stream the alias looks like the
 * underlying category. Only the repository id and TypeCode belong to this class.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage
{
	internal class Plugin_Cat_TypeHelper
	{
		/// <summary>
		/// Null until type() first builds the alias TypeCode, then returned from the cache.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, plugin_category val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The Any ends up tagged with the alias TypeCode, not the plain category TypeCode.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static plugin_category extract(Any any)
		{
			// A mismatch with the alias TypeCode throws BAD_OPERATION before any value is read.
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
				// Wraps plugin_categoryHelper's TypeCode, which that call builds or returns before
				// the alias is created.
				typeCode_ = orb.create_alias_tc(id(), "Plugin_Cat_Type", BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.type());
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAd/PluginDistribution/Plugin_Cat_Type:1.0";
		}
		
		public static plugin_category read(InputStream in_Renamed)
		{
			// Read and write add nothing of their own and forward to plugin_categoryHelper.
			return BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.read(in_Renamed);
		}
		
		
		public static void  write(OutputStream out_Renamed, plugin_category val)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.write(out_Renamed, val);
		}
	}
}
