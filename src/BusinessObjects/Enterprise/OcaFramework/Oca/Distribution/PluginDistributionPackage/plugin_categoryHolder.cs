/*
 * Holds one plugin_category in a Streamable holder for out and inout parameters. Reading, writing
 * and the TypeCode all come from plugin_categoryHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage
{

	internal class plugin_categoryHolder : Streamable
	{
		/// <summary>
		/// Public field; starts null when the parameterless constructor is used.
		/// </summary>
		public plugin_category value_Renamed;
		
		public plugin_categoryHolder()
		{
		}
		public plugin_categoryHolder(plugin_category initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			// Overwrites the held category with the value decoded from the stream.
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_categoryHelper.type();
		}
	}
}
