/*
 * Holds numeric limits that principals have on an object, as a set restricted to a catalog of
 * known limits. Each SecurityLimit queues itself in the admin cache, reads its value and state
 * flags from the rights admin, and writes back only after a change. Add creates an entry only for
 * IDs found in the catalog.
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

namespace BusinessObjects.Enterprise.Infostore.Internal {
    internal class SecurityLimits : AbstractSecuritySet, ISecurityLimits {

        internal class SecurityLimit : AbstractRight, ISecurityLimit {
            private int m_limit;

            /// <summary>
            /// The setter marks the limit dirty only when the value actually changes, so setting
            /// the current value leaves SaveRights a no-op.
            /// </summary>
            public virtual int Value {
                get {
                    return(m_limit);
                }
                set {
                    if (value != m_limit) {
                        m_limit = value;
                        m_dirty = true;
                    }
                }
            }

            /// <summary>
            /// Always false here, so LoadRights keeps the limit holder's value rather than the
            /// maximum value.
            /// </summary>
            public virtual bool IsMaximumValueUsed {
                get {
                    return false;
                }
            }

            public SecurityLimit (int id, System.String description,System.String category):base(id,description, category) {
                // New limits start at 0 until loaded or set.
                m_limit = 0;
            }

            public override void PreloadRights(ICacheControllerAdmin cacheAdmin, int objectID, int principalID, string type) {
                // Securables are passed principal first, then object, both prefixed with "#".
                cacheAdmin.cacheLong(m_id, "#" + principalID, "#" + objectID, type);
            }

            public override void LoadRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type, int aggrMode) {
                IntHolder limit = new IntHolder();
                IntHolder maxValue = new IntHolder();
                int status = rightsAdmin.checkLong(m_id,"#" + principalID, "#" + objectID, type, aggrMode,limit, maxValue);
                // Reads both holders but keeps only one, chosen by IsMaximumValueUsed.
                m_limit = IsMaximumValueUsed ? maxValue.get_Renamed() : limit.get_Renamed();
                // A status of CE_SEC_NOT_EXIST marks the limit as not set; any other status counts
                // as existing.
                m_exists = (status != CeSecStatus.CE_SEC_NOT_EXIST);
                // Any aggregation mode other than principal-on-object marks the value as
                // inherited.
                m_inherited = (aggrMode != CeRightAggregation.CE_AGG_PRINCIPAL_ON_OBJECT);
                // Clearing the flag stops freshly loaded values from being written back.
                m_dirty = false;
            }

            public override void SaveRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type) {
                // Only changed limits are written.
                if(m_dirty)
                    rightsAdmin.setRightLong(m_id, "#" + principalID, "#" + objectID, type,  m_limit);
            }

        }

        public SecurityLimits(ISecuritySession session, IRightID[] knownLimits)
            :base(session, knownLimits) {
        }

        public virtual ISecurityLimit Add(int id) {
            // Returns null for an ID missing from the catalog; otherwise the new limit takes the
            // catalog's description and category IDs.
            IRightID currRight = findRightByID(id);
            if( null != currRight ) {
                IPersistRightID persistRightID = (IPersistRightID)currRight;
                SecurityLimit right = new SecurityLimit(id, persistRightID.DescriptionID,persistRightID.CategoryID);
                addValue(right);
                return right;
            }

            return null;
        }

        public ISecurityLimit GetLimit(int id) {
            return (ISecurityLimit) getValue(id);
        }

        public void Remove(int id) {
            removeValue(id);
        }
    }
}
