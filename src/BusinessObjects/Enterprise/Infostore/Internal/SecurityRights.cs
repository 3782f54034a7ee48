/*
 * Holds granted or not-granted rights that principals have on an object, restricted to a catalog
 * of known rights. Each SecurityRight follows the same preload, load and save cycle as the limits,
 * using boolean calls. add checks the catalog, while addHidden bypasses it. addSystemRight,
 * addCustomRight and get(id, kind) map IDs by kind in the same way as
 * SecurityInfo.checkCustomRight.
 */
using System;
using log4net;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Plugin.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Holder.Internal;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using BusinessObjects.Enterprise.Lib.Collections;
using System.Collections;
using BusinessObjects.Enterprise.Exception;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    internal class SecurityRights : AbstractSecuritySet, ISecurityRights {
        internal class SecurityRight : AbstractRight, ISecurityRight {
            private bool m_value = false;

            public virtual bool Granted {
                get {
                    return(m_value);
                }
                set {
                    // Changes to inherited rights are ignored; for other rights any assignment
                    // marks the right dirty, even when the value is unchanged.
                    if(!m_inherited) {
                        m_value = value;
                        m_dirty = true;
                    }
                }
            }

            public SecurityRight(int id, System.String description, System.String category):base(id,description, category) {
                m_value = false;
            }

            /// @see svc.common.security.AbstractRight#preloadRights
            public override void PreloadRights(ICacheControllerAdmin cacheAdmin, int objectID, int principalID, string type) {
                // Principal securable first, object securable second, both prefixed with "#".
                cacheAdmin.cacheBool(this.ID, "#" + principalID, "#" + objectID, type);
            }

            /// @see   svc.common.security.AbstractRight#loadRights
            public override void LoadRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type, int aggrMode) {
                int status = rightsAdmin.checkBool(ID, "#" + principalID, "#" + objectID, type, aggrMode);
                // Only CE_SEC_GRANTED loads as true.
                m_value = (status == CeSecStatus.CE_SEC_GRANTED);
                m_exists = (CeSecStatus.CE_SEC_NOT_EXIST != status);
                // Any aggregation other than principal-on-object marks the right as inherited,
                // which then blocks the Granted setter.
                m_inherited = (CeRightAggregation.CE_AGG_PRINCIPAL_ON_OBJECT != aggrMode);
                // Loaded values start clean, so SaveRights skips them until they are changed.
                m_dirty = false;
            }

            /// @see   svc.common.security.AbstractRight#saveRights
            public override void SaveRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type) {
                // Only rights changed since loading are written.
                if (m_dirty) {
                    rightsAdmin.setRightBool(ID, "#" + principalID, "#" + objectID, type, m_value);
                }
            }
        }


        public SecurityRights(ISecuritySession session,IRightID[] knownRights)
            :base(session, knownRights){
        }

        /// @see svc.common.security.ISecurityRights#add
        public virtual ISecurityRight add(int id) {
            // Returns null when the ID is not in the catalog, so callers must handle a null
            // result.
            IRightID currRight = findRightByID(id);
            if( null != currRight ) {
                IPersistRightID persistRightID = (IPersistRightID)currRight;
                SecurityRight right = new SecurityRight(id, persistRightID.DescriptionID, persistRightID.CategoryID);
                addValue(right);
                return right;
            }

            return null;
        }

        public virtual ISecurityRight addHidden(int id) {
            // No catalog check; the right has null description and category.
            SecurityRight right = new SecurityRight(id, null, null);
            addValue(right);
            return right;
        }

        public virtual void addHidden(AbstractRight right) {
            addValue(right);
        }

        /// @see svc.common.security.ISecurityRights#addSystemRight
        public virtual ISecurityRight addSystemRight(int id) {
            // Plugin-specific IDs throw InvalidRightKind; any other ID goes through add and may
            // still return null.
            if ( SecurityIDs.isPluginSpecificRight(id) ) {
                throw new SDKException.InvalidRightKind(id);
            }
            return this.add(id);
        }

        /// @see svc.common.security.ISecurityRights#addCustomRight
        public virtual ISecurityRight addCustomRight(int id, string kind) {
            // A plugin-specific ID must match the kind's type; a system ID is converted to the
            // kind's type-specific ID, and add returns null if that ID is not in the catalog.
            int objType = SecurityInfo.getObjectType(m_session, kind);
            int rightID = id;
            if ( SecurityIDs.isPluginSpecificRight(id) ) {
                int pluginID = SecurityIDs.getPluginType(id);
                if (objType != pluginID) {
                    throw new SDKException.InvalidRightKind(id);
                }
            }
            else {
                rightID = SecurityIDs.getAuthenticRightID(id, objType);
            }
            return this.add(rightID);
        }

        /// @see svc.common.security.ISecurityRights#get
        public virtual ISecurityRight get(int id) {
            return (ISecurityRight)this.getValue(id);
        }

        /// @see svc.common.security.ISecurityRights#get
        public virtual ISecurityRight get(int id, string kind) {
            // IDs below 1 and null or empty kinds are rejected before the kind is resolved.
            if (id < 1) {
                throw new SDKException.InvalidArgumentException();
            }
            if (kind == null || kind.Length == 0) {
                throw new SDKException.InvalidArgumentException();
            }

            int objType = SecurityInfo.getObjectType(m_session, kind);
            int rightID = id;
            if ( SecurityIDs.isPluginSpecificRight(id) ) {
                int pluginID = SecurityIDs.getPluginType(id);

                if (pluginID != objType) {
                    throw new SDKException.InvalidRightKind(id);
                }
            }
            else {
                // The converted ID, not the caller's, is used for the lookup.
                rightID = SecurityIDs.getAuthenticRightID(id, objType);
            }
            return this.get(rightID);
        }

        /// @see svc.common.security.ISecurityRights#remove
        public virtual void remove(int id) {
            this.removeValue(id);
        }

        /// @see svc.common.security.ISecurityRights#size
        public override int size() {
            return base.size();
        }
    }
}
