/*
 * Extends the plugin factory contract with one extra operation, updateRoles, which takes no
 * arguments and returns nothing.
 */
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface IDesktopPluginFactory : IPluginFactory {
		void updateRoles ();
	}
}
