// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution
{
	/// <summary>
	/// Joins PluginDistributionOperations with the CORBA Object and IDLEntity interfaces, as each
	/// signature interface here does.
	/// </summary>
	internal interface PluginDistribution : PluginDistributionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface PluginDistributionOperations
	{
		string getPluginInfo(string plugin);
		/// <summary>
		/// Each lookup exists twice, by plugin name string or by short plugin type.
		/// </summary>
		string getPluginInfoByType(short plugin_type);
		string[] getPluginInfos(PluginDistributionPackage.plugin_category cat);
		/// <summary>
		/// Downloads pass a PluginListener. That listener is itself a CORBA object, so a reference
		/// goes to the server, and the bool result reports the call's outcome.
		/// </summary>
		bool downloadPlugin(string plugin, PluginListener listener);
		bool downloadPluginByType(short plugin_type, PluginListener listener);
		void free();
	}
	internal interface PluginDistributionEx : PluginDistributionExOperations, PluginDistribution
	{
	}
	internal interface PluginDistributionExOperations : PluginDistributionOperations
	{
		/// <summary>
		/// Every Ex operation repeats a base operation with a leading Platform argument.
		/// </summary>
		string getPluginInfoEx(PluginDistributionExPackage.Platform platform, string plugin);
		string getPluginInfoByTypeEx(PluginDistributionExPackage.Platform platform, short plugin_type);
		string[] getPluginInfosEx(PluginDistributionExPackage.Platform platform, PluginDistributionPackage.plugin_category cat);
		bool downloadPluginEx(PluginDistributionExPackage.Platform platform, string plugin, PluginListener listener);
		bool downloadPluginByTypeEx(PluginDistributionExPackage.Platform platform, short plugin_type, PluginListener listener);
	}
	internal interface PluginDistributionVer : PluginDistributionVerOperations, PluginDistributionEx
	{
	}
	internal interface PluginDistributionVerOperations : PluginDistributionExOperations
	{
		/// <summary>
		/// Every Ver operation adds a leading int before the Platform. The stub names these
		/// parameters version and platform.
		/// </summary>
		bool downloadPluginByTypeVer(int p0, PluginDistributionExPackage.Platform p1, short p2, PluginListener p3);
		bool downloadPluginVer(int p0, PluginDistributionExPackage.Platform p1, string p2, PluginListener p3);
		string getPluginInfoByTypeVer(int p0, PluginDistributionExPackage.Platform p1, short p2);
		string getPluginInfoVer(int p0, PluginDistributionExPackage.Platform p1, string p2);
		string[] getPluginInfosVer(int p0, PluginDistributionExPackage.Platform p1, PluginDistributionPackage.plugin_category p2);
	}
	internal interface PluginListener : PluginListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface PluginListenerOperations
	{
		/// <summary>
		/// The listener receives content as byte arrays through push, and complete carries an int.
		/// </summary>
		void push(byte[] a0);
		void complete(int a0);
		void free();
	}
}
