/*
 * Builds one role of a plugin from its property bag: the role's ID and description, the rights it
 * grants (each made with a right mask derived from the plugin's object type) and the plugin's
 * use-only-own-rights flag. updateRole then adds those rights to this role and to the role
 * registered under the same ID, filtered to plugin-specific rights when the flag is set.
 */
using System.Collections;

using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Properties.Internal;

namespace BusinessObjects.Enterprise.Plugin.Internal
{
	internal class PluginRole : IPluginRole
	{
		private IRole m_role;
		private IRightID[] m_rightIDs;
		private bool m_useOnlyOwnRights;
		
		public IRightID[] Rights
		{
			get {  return m_rightIDs; }
		}

		public virtual IRole Role
		{
		get {  return m_role; }
		}

		internal PluginRole(PropertyBag properties, int obType, bool isMetaPlugin, IPluginInfo pluginInfo)
		{
			// The mask is computed before the rights are loaded because each right is built with
			// it. The flag is read through IInternalPluginInfo, so pluginInfo must implement that
			// interface.
			int rightMask = getRightMask(obType, isMetaPlugin);
			loadRights(properties, rightMask);
			loadRole(properties);
			IInternalPluginInfo ipl = (IInternalPluginInfo) pluginInfo;
			m_useOnlyOwnRights = ipl.UseOnlyOwnRights;
		}

		/// <summary>
		/// Places the object type in the upper 16 bits; for example, type 2 gives 0x20000 (131072),
		/// and meta plugins get 0.
		/// </summary>
		public static int getRightMask(int obType, bool isMetaPlugin)
		{
			return isMetaPlugin ? 0: (obType << 16);
		}

		private void loadRole(PropertyBag properties)
		{
			int id = properties.GetInt(PropertyIds.SI_ID);
			string description = properties.GetString(PropertyIds.SI_DESCRIPTION);
			m_role = Infostore.Internal.Role.makeRole(id, description);
		}
		
		private void loadRights(PropertyBag properties, int rightMask)
		{
			PropertyBag bag = properties.GetPropertyBag(PropertyIds.SI_RIGHTS);
			if(bag != null) {
				PropertyArrayHelper arr = new PropertyArrayHelper(
						properties.GetPropertyBag(PropertyIds.SI_RIGHTS), PropertyIds.SI_TOTAL);

				m_rightIDs = new IRightID[arr.size()];
				for(int i = 0; i < arr.size(); i ++) {
					PropertyBag rightBag = (PropertyBag) arr.get(i);

					m_rightIDs[i] = PluginSecurityInfo.makeRightID(rightBag, rightMask);
				}
			} else {
				// A missing rights bag gives an empty array, so Rights is not null after
				// construction.
				m_rightIDs = new IRightID[0];
			}
		}

		public void updateRole()
		{
			IRole role = Role;
			if(role != null && role is IPersistRole) {
				IPersistRole prole = (IPersistRole) role;
				IRightID[] pluginRights = Rights;
				prole.addPluginRights(pluginRights);

				// Looked up by ID, so it may be a different object from m_role; the cast requires
				// it to implement IPersistRole.
				IRole erole = Infostore.Internal.Role.getRole(prole.ID);
				IPersistRole perole = (IPersistRole) erole;

				if (m_useOnlyOwnRights) {
					// if the plugin specifies to use only its own rights, 
					// then only plugin specific rights need to be added to built-in roles
					ArrayList filteredRights = new ArrayList(pluginRights.Length);
					for (int i = 0; i < pluginRights.Length; i++) {
						IRightID right = pluginRights[i];
						if (SecurityIDs.isPluginSpecificRight(right.ID)) {
							filteredRights.Add(right);
						}
					}
					perole.addPluginRights((IRightID[])filteredRights.ToArray(typeof (IRightID)));
				}
				else {
					// otherwise, we must add all plugin rights to built-in roles
					perole.addPluginRights(pluginRights);
				}
			}
		}
	}
}
