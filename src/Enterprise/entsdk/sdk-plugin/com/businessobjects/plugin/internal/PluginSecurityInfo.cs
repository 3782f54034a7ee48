/*
 * Builds a plugin's security metadata from three property bags: its roles, the rights it knows and
 * the limits it knows. Every right or limit entry becomes an IRightID through makeRightID. That
 * method combines the entry's id with a mask from PluginRole.getRightMask, and adds the owner bit
 * when the entry is marked as an owner right. Known rights are the plugin's own rights merged with
 * the rights of every loaded role. UpdateRoles forwards an update to each loaded role.
 */
using System;

using log4net;

using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Properties;

using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Infostore.Internal;


namespace BusinessObjects.Enterprise.Plugin.Internal {
    internal class PluginSecurityInfo: IPluginSecurityInfo, IInternalPluginSecurityInfo {
        private IPluginRole[] m_customRights;
        private IRightID[] m_knownRights;
        private IRightID[] m_knownLimits;

        public IRightID[] KnownLimits {
            get { return this.m_knownLimits; }      
        }
        
        public virtual IRightID[] KnownRights {
            get { return this.m_knownRights; }
        }

        public virtual IPluginRole[] PluginRoles {
            get { return this.m_customRights; }
        }

        internal PluginSecurityInfo(PropertyBag properties, PropertyBag rightsBag, PropertyBag limitsBag, 
								int obType, bool isMetaPlugin, IPluginInfo pluginInfo) {
            // Roles must load before rights, because loadKnownRights iterates PluginRoles; if that
            // ran first, m_customRights would still be null and the foreach would throw.
            this.loadPluginRoles(properties, obType, isMetaPlugin, pluginInfo);
            this.loadKnownLimits(limitsBag, obType, isMetaPlugin);
            this.loadKnownRights(rightsBag, obType, isMetaPlugin);
        }

        private void loadPluginRoles(PropertyBag rolesBag, int obType, bool metaPlugin, IPluginInfo info) {
            // Each entry of the helper is cast to a PropertyBag and becomes one PluginRole, so an
            // empty bag yields an empty, non-null role array.
            PropertyArrayHelper roles = new PropertyArrayHelper(rolesBag, PropertyIds.SI_TOTAL);
            this.m_customRights = new IPluginRole[roles.size()];

            for (int i = 0; i < roles.size(); i++) {
                this.m_customRights[i] = new PluginRole((PropertyBag)roles.get(i), obType, metaPlugin, info);
            }
        }

        private void loadKnownRights(PropertyBag rightsBag, int obType, bool metaPlugin) {
            PropertyArrayHelper rights = new PropertyArrayHelper(rightsBag,PropertyIds.SI_TOTAL);

            // Start with the defaults, then add the roles in.
            BusinessObjects.Enterprise.Lib.Collections.Set set = new BusinessObjects.Enterprise.Lib.Collections.Set(rights.size());

            for (int i = 0; i < rights.size(); i++) {
                PropertyBag bag = (PropertyBag)rights.get(i);
                // The mask depends only on obType and metaPlugin, so it is the same for every
                // entry.
                int rightMask = PluginRole.getRightMask(obType, metaPlugin);
                IRightID rightID = PluginSecurityInfo.makeRightID(bag, rightMask);
               
                set.Add(rightID);
            }

            foreach(IPluginRole pluginRole in this.PluginRoles) {
                IRightID[] rightIDs = pluginRole.Rights;
                // Role rights go into the same Set as the plugin's own rights, so a right equal to
                // one already present is not held twice.
                set.AddAll(rightIDs);
            }

            this.m_knownRights = (IRightID[])set.ToArray(typeof(IRightID));
        }

        public static IRightID makeRightID(PropertyBag bag, int rightMask) {
            // The description is read without a null check, unlike the category, which falls back
            // to an empty string when absent.
            String description = bag.getItem(PropertyIds.SI_DESCRIPTION).Value.ToString();
            String category = "";
            Property temp = bag.getItem(PropertyIds.SI_CATEGORY);
            if (temp != null) {
                category = temp.Value.ToString();
            }
            int rightID = bag.GetInt(PropertyIds.SI_ID);
 				bool systemRight = bag.GetBoolean(PropertyIds.SI_SYSTEM_RIGHT);
            // System rights keep their raw id; other rights are OR-ed with the mask, so a mask of
            // 0x100 and an id of 3 give 0x103.
            if (!systemRight) {
                rightID = rightMask | rightID;
            }

            // The owner bit is applied after the mask step, so system rights can carry it too.
            bool ownerRight = bag.GetBoolean(PropertyIds.SI_OWNER_RIGHT);
            if (ownerRight) {
                rightID = rightID | BusinessObjects.Enterprise.Security.Internal.SecurityIDs.OWNER;
            }
            return new RightID(rightID, description, category);
        }

        private void loadKnownLimits(PropertyBag limitsBag, int obType, bool metaPlugin) {
            PropertyArrayHelper limits = new PropertyArrayHelper(limitsBag, PropertyIds.SI_TOTAL);

            BusinessObjects.Enterprise.Lib.Collections.Set set = new BusinessObjects.Enterprise.Lib.Collections.Set(limits.size()); 

            for (int i = 0; i < limits.size(); i++) {
                PropertyBag bag = (PropertyBag)limits.get(i);
                int rightMask = PluginRole.getRightMask(obType, metaPlugin);
                IRightID limitID = PluginSecurityInfo.makeRightID(bag, rightMask);
                set.Add(limitID);
            }

            this.m_knownLimits = (IRightID[])set.ToArray(typeof(IRightID));
        }

      public virtual void UpdateRoles() {
         // Each role is cast to the concrete PluginRole to reach updateRole; any other IPluginRole
         // implementation in the array would raise an InvalidCastException.
         foreach (PluginRole role in this.PluginRoles) {
            role.updateRole();
         }
      }
        
    }
}
