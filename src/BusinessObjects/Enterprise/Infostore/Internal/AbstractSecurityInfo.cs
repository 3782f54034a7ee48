/*
 * Defines two abstract bases for object security. The security-info class fetches the rights,
 * rights-admin and cache services from a shared session when first asked. The set holds rights
 * keyed by right ID and keeps a separate table of pending deletions. addValue and removeValue move
 * an ID between the live table and the removal table, so after either call that ID sits in only
 * one of them. loadRights and preloadRights pass work to every live right, and saveRights writes
 * the removals first, then the live rights, through the same rights-admin object. Enumeration runs
 * over a snapshot, so removing a right while looping does not upset the enumerator.
 */
using System.Text;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise;
using System;
using System.Collections;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;

namespace BusinessObjects.Enterprise.Infostore.Internal {

/// <summary>
/// Subclasses supply the right checks and principal lookups; this class holds the session and the
/// rights services those checks query.
/// </summary>
internal abstract class AbstractSecurityInfo : BusinessObjects.Enterprise.Infostore.ISecurityInfo, BusinessObjects.Enterprise.Infostore.Internal.IPersistRights {

    public abstract BusinessObjects.Enterprise.Infostore.IRightID[] KnownRights {get;}

    public abstract BusinessObjects.Enterprise.Infostore.IObjectPrincipals ObjectPrincipals {get;}

    public abstract BusinessObjects.Enterprise.Infostore.IRightID[] KnownLimits {get;}

    /// <summary>
    /// Only the session is stored here. The rights and cache fields stay null until
    /// initializeRights runs, so a subclass must call it before using m_rights, m_rightsAdmin,
    /// m_cache or m_cacheAdmin.
    /// </summary>
    public AbstractSecurityInfo(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session) : base() {
        m_session = session;
    }

    public abstract bool  checkCustomRight(int param1, System.String param2);

    public abstract bool[] checkSystemRights(int[] param1, bool param2);

    public abstract bool[] checkCustomRights(int[] param1, System.String[] param2, bool param3);

    public abstract bool  checkRight(int param1);

    /// <summary>
    /// Forwards with the flag set to false; BatchSecurityInfo passes that flag to its cache batch
    /// call as useCache.
    /// </summary>
    public virtual bool[] checkRights(int[] rightIDs) {
        return checkRights(rightIDs, false);
    }

    public abstract bool[] checkRights(int[] param1, bool param2);

    public abstract bool  checkSystemRight(int param1);

    public abstract BusinessObjects.Enterprise.Infostore.IObjectPrincipal getAnyPrincipal(int param1);

    public abstract void  saveRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin param1);

    /// <summary>
    /// Fetches all four services in one step, guarded only by m_rights being null, so later calls
    /// keep the first references. If the session returns null for Rights, the fetch runs again on
    /// the next call.
    /// </summary>
    protected internal virtual void  initializeRights() {
        if (m_rights == null) {
            m_rights = m_session.Rights;
            m_rightsAdmin = m_session.RightsAdmin;
            m_cacheAdmin = m_session.SecCacheAdmin;
            m_cache = m_session.SecCache;
        }
    }

    protected internal BusinessObjects.Enterprise.Security.Internal.ISecuritySession m_session;

    protected internal BusinessObjects.Enterprise.Security.Internal.IRights m_rights;

    protected internal BusinessObjects.Enterprise.Security.Internal.IRightsAdmin m_rightsAdmin;

    /// <summary>
    /// BatchSecurityInfo queues cacheBool requests on this controller and flushes them with commit
    /// before it reads results from m_rights.
    /// </summary>
    protected internal BusinessObjects.Enterprise.Security.Internal.ICacheController m_cache;

    protected internal BusinessObjects.Enterprise.Security.Internal.ICacheControllerAdmin m_cacheAdmin;

    protected internal BusinessObjects.Enterprise.Infostore.Internal.ObjectPrincipals m_principals;

    protected internal const System.String Any_TYPE = "Any";

    protected internal const System.String This_TYPE = "";
}

/// <summary>
/// Set of rights keyed by right ID; its load, preload and save methods take the object ID,
/// principal ID and type as arguments and record removals so they can be written back.
/// </summary>
internal abstract class AbstractSecuritySet : System.Collections.IEnumerable {

    /// <summary>
    /// True while any removal recorded by removeValue or removeAllValues is still held; addValue
    /// for the same ID drops that record, and copy drops all of them.
    /// </summary>
    public virtual bool PendingRemoval {
        get {
            return m_removed.Count != 0;
        }
    }

    /// <summary>
    /// knownRights is indexed by ID, and if two entries share an ID the later one wins. The set
    /// starts with no values and an existing-count of zero.
    /// </summary>
    public AbstractSecuritySet(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session, BusinessObjects.Enterprise.Infostore.IRightID[] knownRights) : base() {
        m_existing = 0;
        m_removed = new System.Collections.Hashtable();
        m_values = new System.Collections.Hashtable();
        m_session = session;
        m_knownRights = new System.Collections.Hashtable(knownRights.Length);
        for (int i = 0; i < knownRights.Length; i++) {
            BusinessObjects.Enterprise.Infostore.IRightID right = knownRights[i];
            m_knownRights[right.ID] = right;
        }
    }

    /// <summary>
    /// Returns null for an ID not passed to the constructor, because a Hashtable lookup yields null
    /// on a miss.
    /// </summary>
    protected internal virtual BusinessObjects.Enterprise.Infostore.IRightID findRightByID(int id) {
        return (BusinessObjects.Enterprise.Infostore.IRightID) m_knownRights[id];
    }

    public virtual int Count {
        get {
            return m_values.Count;
        }
    }

    /// <summary>
    /// Writes '(' then each live right followed by a space, then ')', so two rights print as '(a b
    /// )'. The order follows the hashtable, not the order of insertion.
    /// </summary>
    public override System.String ToString() {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.Append('(');
        {
            System.Collections.IEnumerator enumerator = this.GetEnumerator();
            while (enumerator.MoveNext()) {
                RightID value_Renamed = (RightID) enumerator.Current;
                {
                    result.Append(value_Renamed);
                    result.Append(' ');
                }
            }
        }
        result.Append(')');
        return result.ToString();
    }

    /// <summary>
    /// A right whose ID is already present replaces the earlier one. Removing the ID from m_removed
    /// cancels a pending delete, so saveRights will not remove it.
    /// </summary>
    internal virtual void  addValue(BusinessObjects.Enterprise.Infostore.Internal.AbstractRight right) {
        int id = right.ID;
        m_values[id] = right;
        m_removed.Remove(id);
    }

    /// <summary> Returns the number of values in the list that exist in the datastore.</summary>
    /// <returns> an int
    /// </returns>
    internal virtual int existing() {
        // The count grows only in loadRights and is overwritten only by copy, so it builds up
        // across repeated loadRights calls.
        return m_existing;
    }

    /// <returns> NULL if the right doesn't exist.
    /// </returns>
    internal virtual BusinessObjects.Enterprise.Infostore.Internal.AbstractRight getValue(int id) {
        // A RemovedRight stored in m_values is reported as null, the same as an ID that is absent.
        BusinessObjects.Enterprise.Infostore.Internal.AbstractRight r = (BusinessObjects.Enterprise.Infostore.Internal.AbstractRight) m_values[id];
        return r is BusinessObjects.Enterprise.Infostore.Internal.AbstractSecuritySet.RemovedRight ? null : r;
    }

    /// <summary>
    /// Each live right loads its state through rightsAdmin, and those whose Existing flag is then
    /// set are counted. Rights that do not exist stay in the set until removeNonExistent runs.
    /// </summary>
    internal virtual void  loadRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin rightsAdmin, int objectID, int principalID, System.String type, int aggrMode) {
        for (System.Collections.IEnumerator it = m_values.Values.GetEnumerator(); it.MoveNext(); ) {
            BusinessObjects.Enterprise.Infostore.Internal.AbstractRight nextRight = (BusinessObjects.Enterprise.Infostore.Internal.AbstractRight) it.Current;
            nextRight.LoadRights(rightsAdmin, objectID, principalID, type, aggrMode);
            if (!nextRight.Existing)
                continue;
            m_existing++;
        }
    }

    /// <summary>
    /// Forwards to each live right so it can queue its cache requests; nothing is counted or
    /// removed here.
    /// </summary>
    internal virtual void  preloadRights(BusinessObjects.Enterprise.Security.Internal.ICacheControllerAdmin cacheAdmin, int objectID, int principalID, System.String type) {
        for (System.Collections.IEnumerator it = m_values.Values.GetEnumerator(); it.MoveNext(); ) {
            BusinessObjects.Enterprise.Infostore.Internal.AbstractRight nextRight = (BusinessObjects.Enterprise.Infostore.Internal.AbstractRight) it.Current;
            nextRight.PreloadRights(cacheAdmin, objectID, principalID, type);
        }
    }

    /// <summary>
    /// Loops over an ArrayList copy of the values, because removing entries from the Hashtable
    /// while enumerating it directly would break the enumerator.
    /// </summary>
    internal virtual void  removeNonExistent() {
        foreach (AbstractRight nextRight in new System.Collections.ArrayList(m_values.Values)) {
            if (nextRight.Existing)
                continue;
            m_values.Remove(nextRight.ID);
        }
    }

    /// <summary>
    /// Enumerating m_values directly is fine here, because the loop writes only to m_removed and
    /// m_values is cleared after the loop. Each live right is replaced by a RemovedRight with the
    /// same ID.
    /// </summary>
    internal virtual void  removeAllValues() {
        foreach (AbstractRight nextRight in m_values.Values) {
            m_removed[nextRight.ID] = new RemovedRight(nextRight.ID);
        }
        m_values.Clear();
    }

    /// <summary>
    /// The removal is recorded even when the ID was not live, so saveRights still sends a remove
    /// for it.
    /// </summary>
    internal virtual void  removeValue(int id) {
        m_values.Remove(id);
        m_removed[id] = new RemovedRight(id);
    }

    /// <summary>
    /// Sends each pending removal through RemovedRight.SaveRights, then saves each live right.
    /// Neither table is cleared here.
    /// </summary>
    internal virtual void  saveRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin rightsAdmin, int objectID, int principalID, System.String type) {
        {
            foreach (AbstractRight nextRight in m_removed.Values) {
                nextRight.SaveRights(rightsAdmin, objectID, principalID, type);
            }
        }
        {
            foreach (AbstractRight nextRight in m_values.Values) {
                nextRight.SaveRights(rightsAdmin, objectID, principalID, type);
            }
        }
    }

    public virtual int size() {
        return m_values.Count;
    }

    /// <summary>
    /// Each enumerator works on a snapshot of the live rights taken when it is created.
    /// </summary>
    public virtual System.Collections.IEnumerator GetEnumerator() {
        return new SecuritySetIterator(this);
    }

    /// <summary>
    /// Takes only the existing-count from src; both tables here end up empty and receive none of
    /// src's rights.
    /// </summary>
    internal virtual void copy(AbstractSecuritySet src) {
        m_existing = src.m_existing;
        m_values.Clear();
        m_removed.Clear();
    }

    /// <summary>
    /// Enumerator over a snapshot of the set's rights that also lets the caller drop the current
    /// right from the set.
    /// </summary>
    internal class SecuritySetIterator : System.Collections.IEnumerator {
        private AbstractSecuritySet enclosingInstance;

        private void  InitBlock(BusinessObjects.Enterprise.Infostore.Internal.AbstractSecuritySet enclosingInstance) {
            this.enclosingInstance = enclosingInstance;
        }

        public virtual System.Object Current {
            get {
                // Reading Current also stores the right in m_last, which remove() relies on.
                m_last = (AbstractRight) m_internal.Current;
                return m_last;
            }
        }
        public BusinessObjects.Enterprise.Infostore.Internal.AbstractSecuritySet Enclosing_Instance {
            get {
                return enclosingInstance;
            }
        }

        public SecuritySetIterator(AbstractSecuritySet enclosingInstance) {
            InitBlock(enclosingInstance);
            // Copying the values into an ArrayList lets remove() change m_values without breaking
            // this enumeration.
            m_internal = new System.Collections.ArrayList(Enclosing_Instance.m_values.Values).GetEnumerator();
        }

        public virtual bool MoveNext() {
            return m_internal.MoveNext();
        }

        /// <summary>
        /// Must follow a read of Current. It removes the last right returned and records it as a
        /// pending removal.
        /// </summary>
        public void  remove() {
            Enclosing_Instance.removeValue(m_last.ID);
        }

        public virtual void  Reset() {
        }

        internal System.Collections.IEnumerator m_internal;

        internal AbstractRight m_last;
    }

    /// <summary>
    /// Marks a deleted right. It ignores load and preload requests and, when saved, asks
    /// rightsAdmin to remove the right.
    /// </summary>
    internal class RemovedRight : BusinessObjects.Enterprise.Infostore.Internal.AbstractRight {
        public RemovedRight(int id) : base(id, "", "") {
        }

        public override void  PreloadRights(BusinessObjects.Enterprise.Security.Internal.ICacheControllerAdmin cacheAdmin, int objectID, int principalID, System.String type) {
        }

        public override void  LoadRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin rightsAdmin, int objectID, int principalID, System.String type, int aggrMode) {
        }

        public override void  SaveRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin rightsAdmin, int objectID, int principalID, System.String type) {
            // The principal and object IDs are passed as strings prefixed with '#', the same form
            // BatchSecurityInfo builds from object IDs.
            rightsAdmin.remove(m_id, "#" + principalID, "#" + objectID, type);
        }
    }

    /// <summary>
    /// Number of rights that loadRights found to exist.
    /// </summary>
    private int m_existing;

    /// <summary>
    /// Live rights keyed by right ID.
    /// </summary>
    private System.Collections.IDictionary m_values;

    /// <summary>
    /// Pending removals keyed by right ID, each one a RemovedRight.
    /// </summary>
    private System.Collections.IDictionary m_removed;

    /// <summary>
    /// Rights passed to the constructor, keyed by ID, looked up by findRightByID.
    /// </summary>
    private System.Collections.IDictionary m_knownRights;

    protected internal BusinessObjects.Enterprise.Security.Internal.ISecuritySession m_session;
}
}
