// Interfaces of the plugin manager and its plugin descriptions (PluginMgr, PluginInfo, PluginSecurityInfo, PluginRole).
using BusinessObjects.Enterprise.Infostore;

namespace BusinessObjects.Enterprise.Plugin
{
	/// <summary>
	/// Looks up plugin descriptions, either all of one category or one by key, and hands out a
	/// plugin's interface object by key and type name; the result is typed object, so callers cast
	/// it.
	/// </summary>
	public interface IPluginMgr
	{
		IPluginInfo[] GetPlugins(string cat);
		IPluginInfo GetPluginInfo(object key);
		object GetPluginInterface(object plgkey, string type);
	}

	public interface IPluginInfo
	{
		string ProgID { get; }
		short Type { get; }
		string Kind { get; }
		string Name { get; }
		string Category { get; }
		string Version { get; }
		string ObjectTypeName { get; }
		string PropertyIndex { get; }
		int RootFolderID { get; }
		int[] RootFolderIDs { get; }
		bool IsSchedulable { get; }
		bool Sendable { get; }
		bool ManagedDestination { get; }
		/// <summary>
		/// The factory that makes plugin objects from a type name; makePlugin also returns object,
		/// so the caller casts the result.
		/// </summary>
		IPluginFactory Factory { get; }
		IPluginSecurityInfo SecurityInfo { get; }
	}

	public interface IPluginFactory
	{
		object makePlugin(string type);
	}

	/// <summary>Marker of a plugin object.</summary>
	public interface IPlugin
	{
	}

	public interface IPluginSecurityInfo
	{
		IRightID[] KnownRights { get; }
		IRightID[] KnownLimits { get; }
		IPluginRole[] PluginRoles { get; }
	}

	public interface IPluginRole
	{
		IRightID[] Rights { get; }
		/// <summary>
		/// Pairs a set of right IDs with the InfoStore role they belong to.
		/// </summary>
		BusinessObjects.Enterprise.Infostore.IRole Role { get; }
	}
}

namespace BusinessObjects.Enterprise.Plugin.Internal
{
	public interface IInternalPluginInfo
	{
		bool UseOnlyOwnRights { get; }
	}

	public interface IInternalPluginSecurityInfo
	{
		void UpdateRoles();
	}
}
