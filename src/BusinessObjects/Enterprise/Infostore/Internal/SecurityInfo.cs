/*
 * Answers permission checks for one info object and builds the editable per-principal rights for
 * it, using the securable string "#" plus the object ID. The catalogs of known rights, limits and
 * roles are gathered from every plugin returned by ProgIDsWithCustomRights. They are merged
 * through addRightToResult and addToResult and cached in fields, so later reads reuse them.
 * getObjectPrincipals and getAnyPrincipal pass those catalogs into principal objects, preload
 * values through the admin cache and then read them from m_rightsAdmin. saveRights writes loaded
 * principals back. The check and catalog paths call the inherited initializeRights before they use
 * the inherited rights objects.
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
using BusinessObjects.Enterprise.Infostore;
using NUnit.Framework;
using BusinessObjects.Enterprise.Exception;
using System.Web;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    internal class SecurityInfo : AbstractSecurityInfo, ISecurityInfo, IPersistRights {
        /// <summary>
        /// Also the source of m_myProgID, read once in the constructor.
        /// </summary>
        private IInfoObject m_object; //the #ID security token is build from
        /// <summary>
        /// Stays null when reading the ProgID throws SDKException; in that case no plugin ProgID
        /// matches it in addRightToResult, so every plugin's rights go through the UseOnlyOwnRights
        /// filtering.
        /// </summary>
        private string m_myProgID;


        /// <summary>
        /// Catalog caches: null until first read, then reused; nothing in this class clears them,
        /// so they reflect the plugins seen at first access.
        /// </summary>
        private IRightID[] m_knownRights;
        private IRightID[] m_knownLimits;
        private Hashtable m_knownRoles;

        /// <summary>
        /// Plugin ProgIDs fetched once from m_rightsAdmin and reused by all three catalog builders.
        /// </summary>
        private string[] m_progIDs;

        #region ISecurityInfo Members

        internal IInfoObject InfoObject {
            get {
                return m_object;
            }
        }

        public override IObjectPrincipals ObjectPrincipals {
            get {
                return getObjectPrincipals(ISecurityInfoFields.CeRightModes.ALL);
            }
        }


        /// <summary>
        /// Loads when nothing is loaded yet, or when the requested mode's integer value is greater
        /// than the loaded set's gettype(); otherwise returns the existing principals unchanged.
        /// </summary>
        public IObjectPrincipals getObjectPrincipals(ISecurityInfoFields.CeRightModes flag) {
            if (m_principals == null) {
                // loadRights(flag) ignores the mode and does a full load, so any reload rebuilds
                // every principal.
                loadRights(flag);
            } else if (((int)flag) > m_principals.gettype()) {
                loadRights(flag);
            }
            return m_principals;
        }

        /// @see com.businessobjects.sdk.plugin.desktop.common.ISecurityInfo#getKnownRights
        public override IRightID[] KnownRights {
            get {
                initializeRights();
                // Built on first access only; each later call returns the same array instance.
                if (m_knownRights == null) {
                    Set knownRights = new Set();
                    Set unaddedSystemRights = new Set();
                    // The plugin manager comes from the factory with an empty name and this
                    // object's session.
                    IPluginMgr pluginMgr = (IPluginMgr) PluginMgrFactory.Factory.MakeOcca("", m_session);
                    foreach( string progID in ProgIDsWithCustomRights ) {
                        IPluginInfo pluginInfo = pluginMgr.GetPluginInfo(progID);;
                        IInternalPluginInfo internalPluginInfo = (IInternalPluginInfo) pluginInfo;
                        IPluginSecurityInfo pluginSecurityInfo = pluginInfo.SecurityInfo;
                        IRightID[] pluginRights = pluginSecurityInfo.KnownRights;
                        // Decides in addRightToResult whether this plugin's non-plugin-specific
                        // rights are added at once or deferred.
                        bool useOnlyOwnRights = internalPluginInfo.UseOnlyOwnRights;
                        for( int i=0; i<pluginRights.Length; i++ ) {
                            IRightID currRight = pluginRights[i];
                            addRightToResult(progID,knownRights,currRight,useOnlyOwnRights,unaddedSystemRights);
                        }
                    }

                    // Deferred system rights are appended only after every plugin has been
                    // processed, skipping ones already collected.
                    addToResult(knownRights, unaddedSystemRights);

                    // Passing typeof(IRightID) makes ToArray return a typed array that can be cast
                    // to IRightID[].
                    m_knownRights = (IRightID[])knownRights.ToArray(typeof(IRightID));
                }
                return m_knownRights;
            }
        }

        /// @see com.businessobjects.sdk.plugin.desktop.common.ISecurityInfo#getKnownLimits
        public override IRightID[] KnownLimits {
            get {
                initializeRights();
                // Same two-set merge as KnownRights, applied to each plugin's limits instead of
                // its rights.
                if (m_knownLimits == null) {
                    Set knownLimits = new Set();
                    Set unaddedSystemLimits = new Set();

                    IPluginMgr pluginMgr = (IPluginMgr) PluginMgrFactory.Factory.MakeOcca("", m_session);

                    foreach( string progID in ProgIDsWithCustomRights) {
                        IPluginInfo pluginInfo = pluginMgr.GetPluginInfo(progID);;
                        IInternalPluginInfo internalPluginInfo = (IInternalPluginInfo) pluginInfo;
                        IPluginSecurityInfo pluginSecurityInfo = pluginInfo.SecurityInfo;
                        IRightID[] pluginLimits = pluginSecurityInfo.KnownLimits;
                        bool useOnlyOwnRights = internalPluginInfo.UseOnlyOwnRights;
                        for( int i=0; i<pluginLimits.Length; i++ ) {
                            IRightID currLimit = pluginLimits[i];
                            addRightToResult(progID,knownLimits,currLimit,useOnlyOwnRights,unaddedSystemLimits);
                        }
                    }
                    // Runs once after the loop, so deferred limits never come before any plugin's
                    // own entries.
                    addToResult(knownLimits, unaddedSystemLimits);
                    m_knownLimits = (IRightID[])knownLimits.ToArray(typeof(IRightID));
                }
                return m_knownLimits;
            }
        }


        // Returns the known Roles as a Hashtable with IRole as the key
        // and IRole as value.

        private Hashtable KnownRoles {
            // Maps each plugin role to one Role object; when several plugins declare the same
            // role, all of their filtered rights are added to that single Role.
            get {
                initializeRights();
                if( m_knownRoles == null ) {
                    // Initial capacity is the count of all defined roles.
                    m_knownRoles = new Hashtable(IRole_Fields.ALL_ROLES.Length);
                    string[] progIDs = ProgIDsWithCustomRights;
                    IPluginMgr pluginMgr = (IPluginMgr)PluginMgrFactory.Factory.MakeOcca("", m_session);
                    for(int i=0; i<progIDs.Length; i++) {
                        string progID = progIDs[i];
                        IPluginInfo pluginInfo = pluginMgr.GetPluginInfo(progID);
                        IPluginSecurityInfo pluginSecurityInfo = pluginInfo.SecurityInfo;
                        IPluginRole[] pluginRoles = pluginSecurityInfo.PluginRoles;
                        for( int j=0; j<pluginRoles.Length; j++ ) {
                            IRole role = pluginRoles[j].Role;
                            IPersistRole role2 = (IPersistRole)role;
                            IRightID[] rights = pluginRoles[j].Rights;
                            // Looks up by the plugin's role object, so equality of IRole values
                            // decides whether an entry is shared.
                            IRole sdkRole = (IRole)m_knownRoles[role];
                            if( null == sdkRole ) {
                                // Created from the first plugin's role ID and description ID;
                                // later plugins with an equal role reuse it.
                                sdkRole = Role.makeRole(role2.ID, role2.DescriptionID);
                                m_knownRoles[role] = sdkRole;
                            }
                            IInternalPluginInfo internalPluginInfo =
                                (IInternalPluginInfo)pluginInfo;
                            // Fresh sets for each plugin role, so the duplicate check in
                            // addToResult only spans the rights of this one role entry.
                            Set knownRights = new Set();
                            Set unaddedSystemRights = new Set();
                            for( int k=0; k<rights.Length; k++ ) {
                                IRightID currRight = rights[k];
                                addRightToResult(progID,knownRights,currRight,internalPluginInfo.UseOnlyOwnRights,unaddedSystemRights);
                            }
                            addToResult(knownRights, unaddedSystemRights);
                            IPersistRole persistRole = (IPersistRole)sdkRole;
                            // Rights are added once per plugin that declares the role, in ProgID
                            // order.
                            persistRole.addPluginRights((IRightID[])knownRights.ToArray(typeof(IRightID)));
                        }
                    }
                }
                return m_knownRoles;
            }
        }

        /// <summary>
        /// This function gets all the unique dependent Plugin ProgID, which provides
        /// rights for managing this CMS Object.
        /// For efficiency it only computes the list the
        /// first time its needed.
        /// </summary>
        private string[] ProgIDsWithCustomRights {
            get {
                // Queried only once; an empty array result is cached like any other.
                if (m_progIDs == null) {
                    ArrayHolder progIDHolder = new ArrayHolder();
                    // Asks the rights admin for plugins with custom rights on securable "#ID",
                    // with an empty second argument, and receives the array through the holder.
                    m_rightsAdmin.getProgIdsWithCustomRights("#" + m_object.ID, "", progIDHolder);
                    m_progIDs = (string[])progIDHolder.get_Renamed();
                }
                return m_progIDs;
            }
        }


        #endregion

        /// <summary>
        /// The mode is accepted but not used; every call performs the full load.
        /// </summary>
        private void loadRights(ISecurityInfoFields.CeRightModes rightsMode) {
            loadRights();
        }


        /// <summary>
        /// Only stores the object and its ProgID; rights are not touched until a check or catalog
        /// read.
        /// </summary>
        public SecurityInfo(IInfoObject obj, ISecuritySession session):base(session) {
            m_object = obj;
            try {
                // Throws SDKException for an object whose ProgID cannot be read, which leaves
                // m_myProgID null.
                m_myProgID = m_object.ProgID;
            }
            catch (SDKException) {
                // obj is unsaved, de we have a useful ProgID?
            }
        }


        #region ISecurityInfo Members

        /// <summary>
        /// Only CE_SEC_GRANTED counts as true; any other status, including a right that does not
        /// exist, yields false.
        /// </summary>
        public override bool checkRight(int rightID) {
            initializeRights();
            return m_rights.checkBool(rightID, "#" + m_object.ID, "")
                    == CeSecStatus.CE_SEC_GRANTED;
        }

        public override bool checkSystemRight(int right) {

            // Plugin-specific IDs are rejected with InvalidRightKind; the check itself is the same
            // as checkRight.
            if (SecurityIDs.isPluginSpecificRight(right)) {
                throw new SDKException.InvalidRightKind(right);
            }

            return checkRight(right);
        }

        /// <summary>
        /// Resolves the kind to a plugin type first; a plugin-specific right must belong to that
        /// type, while a system right is converted to its type-specific ID.
        /// </summary>
        public override bool checkCustomRight(int right, string kind) {
            int objType = getObjectType(m_session, kind);
            int rightID = right;
            if (SecurityIDs.isPluginSpecificRight(right)) {
                int pluginID = SecurityIDs.getPluginType(right);
                if (objType != pluginID) {
                    throw new SDKException.InvalidRightKind(right);
                }
            }
            else {
                // getAuthenticRightID turns the generic right into the ID that the kind's plugin
                // uses.
                rightID = SecurityIDs.getAuthenticRightID(right, objType);
            }
            return checkRight( rightID );
        }

        /// <summary>
        /// Skips the cache by passing false.
        /// </summary>
        public override bool[] checkRights(int[] rights) {
            return checkRights(rights, false);
        }


        public override bool[] checkRights(int[] rights, bool useCache) {
            // Null and empty arrays are both rejected before any work.
            if( rights == null || rights.Length == 0 ) {
                throw new SDKException.InvalidArgumentException();
            }
            bool[] retVal = new bool[rights.Length];
            initializeRights();

            // Every right is queued in one cache batch and committed before any checkBool runs, so
            // the reads happen only after the whole batch is prepared.
            m_cache.batch(useCache);
            System.String securable = "#" +  m_object.ID;

            for (int i = 0; i < rights.Length; i++) {
                m_cache.cacheBool(rights[i],securable,"");
            }
            m_cache.commit();
            // Results keep the input order: retVal[i] answers rights[i].
            for( int i=0; i<rights.Length; i++ ) {
                retVal[i] = m_rights.checkBool(rights[i], securable, "")
                        == CeSecStatus.CE_SEC_GRANTED;
            }
            return retVal;
        }

        /// @see com.businessobjects.sdk.plugin.desktop.common.ISecurityInfo#checkSystemRights
        public override bool[] checkSystemRights(int[] rights, bool useCache) {
            // Validation runs over the whole array before any check, so one plugin-specific ID
            // rejects the batch with no partial results.
            for( int i=0; i<rights.Length; i++ ) {
                if( SecurityIDs.isPluginSpecificRight(rights[i] )) {
                    throw new SDKException.InvalidRightKind(rights[i]);
                }
            }
            return checkRights(rights, useCache);
        }

        /// <summary>
        /// Rights and kinds are parallel arrays; each right, plugin-specific or not, goes through
        /// getAuthenticRightID with the type of its matching kind.
        /// </summary>
        public override bool[] checkCustomRights(int[] rights, System.String[] kinds, bool useCache) {

            if (rights == null || rights.Length == 0)
                throw new SDKException.InvalidArgumentException();

            // A kinds array of a different length is rejected before any lookup.
            if (rights.Length != kinds.Length)
                throw new SDKException.InvalidArgumentException();
            bool[] retVal = new bool[rights.Length];
            initializeRights();
            m_cache.batch(useCache);
            System.String securable = "#" +  m_object.ID;

            int[] authenticRights = new int[rights.Length];
            for (int counter = 0; counter < authenticRights.Length; counter++) {
                // getObjectType is called once per element, each time building an info store
                // through the factory.
                authenticRights[counter] = SecurityIDs.getAuthenticRightID(rights[counter], getObjectType( m_session, kinds[counter]));
            }

            for (int i = 0; i < authenticRights.Length; i++) {
                m_cache.cacheBool(authenticRights[i],securable,"");
            }
            m_cache.commit();
            for (int i = 0; i < authenticRights.Length; i++) {
                retVal[i] = m_rights.checkBool(authenticRights[i], securable, "")
                        == CeSecStatus.CE_SEC_GRANTED;
            }
            return retVal;
        }

        /// @see com.businessobjects.sdk.plugin.desktop.common.ISecurityInfo#getAnyPrincipal(int)
        public override IObjectPrincipal getAnyPrincipal(int id) {
            initializeRights();
            ObjectPrincipal result = new ObjectPrincipal(id,
                                                         "",
                                                         this.KnownRights,
                                                         this.KnownLimits,
                                                         this.KnownRoles,
                                                         m_session);
            // The preload is wrapped in its own batch and commit before loadRights reads the
            // values.
            m_cacheAdmin.batch();
            result.preloadRights(m_cacheAdmin, m_object.ID, m_myProgID);
            m_cacheAdmin.commit();

            result.loadRights(m_rightsAdmin, m_object.ID, m_myProgID);

            return result;
        }

        /// @see com.businessobjects.sdk.plugin.desktop.common.ISecurityInfo#saveRights(int, int)
        public override void saveRights(IRightsAdmin dest) {
            if( m_principals != null ) {
                // Writes twice: once under Any_TYPE and once under the empty type.
                m_principals.saveRights(dest, m_object.ID, Any_TYPE);
                m_principals.saveRights(dest, m_object.ID, "");
            }
        }
        #endregion




        /*************************************************************************
         *                        addRightToResult(,,)
         *
         * 'progID' : ProgID of the plugin for which 'rightToBeAdded'
         *            is a valid right or limit
         * 'result' : the set of rights or limits being collected
         * 'rightToBeAdded' : the right or limit which should be added probably
         *            to the set ('result')
         * 'useOnlyOwnRight' : a boolean value
         * 'unAddedSystemLimits' : holds the native rights or limits that were
         *            not added; they are added to 'result' afterwards
         *
         *
         *************************************************************************/
        private void addRightToResult (System.String progID, Set result,
                                       IRightID rightToBeAdded,
                                       bool useOnlyOwnRight,
                                       Set unAddedSystemLimits) {

            // Rules: the object's own plugin adds every right; an unrestricted plugin adds rights
            // not yet present; a restricted plugin adds only plugin-specific rights and defers
            // system rights. For example, a restricted plugin offering a plugin right P and a
            // system right X adds P now, and X is added later by addToResult unless it is already
            // present.
            if( progID.Equals(m_myProgID) ) {
                // Added without a Contains check, unlike the unrestricted branch.
                result.Add(rightToBeAdded);
            }
            else if (!useOnlyOwnRight) {
                if (!result.Contains(rightToBeAdded)) {
                    result.Add(rightToBeAdded);
                }
            }
            else if (SecurityIDs.isPluginSpecificRight(rightToBeAdded.ID)) {
                result.Add( rightToBeAdded );
            } else {
                // Deferred entries are collected here and added to the result only by addToResult.
                unAddedSystemLimits.Add( rightToBeAdded );
            }
        }


        /// <summary>
        /// Appends each deferred entry that is not already in result; result entries are never
        /// removed.
        /// </summary>
        private static void addToResult (Set result,
                                          Set unadded) {

            System.Collections.IEnumerator iter = unadded.GetEnumerator();

            while (iter.MoveNext()) {
                object obj = iter.Current;
                if (!result.Contains(obj)) {
                    result.Add(obj);
                }
            }

        }

        /// <summary>
        /// Replaces any previous m_principals with a new set built from the current catalogs, then
        /// preloads and loads it for this object and ProgID.
        /// </summary>
        private void loadRights() {
            initializeRights();
            m_principals = new ObjectPrincipals(this.KnownRights,this.KnownLimits,this.KnownRoles,m_session);
            int id = m_object.ID;
            // Unlike getAnyPrincipal, this preload is not wrapped in a batch and commit here.
            m_principals.preloadRights(m_cacheAdmin, id, m_myProgID);
            m_principals.loadRights(m_rightsAdmin, id, m_myProgID);
        }


        /// <summary>
        /// A plugin-specific right owned by a different plugin type returns true without a lookup;
        /// every other right goes to checkRight.
        /// </summary>
        public virtual bool checkPluginRight(int rightID) {
            // Requires the held object to be the concrete InfoObject type so that ObjType can be
            // read.
            InfoObject obj = (InfoObject) m_object;
            return
                // if we're asking for a plugin-specific right,
                // check if that right is for this type of object.
                // Otherwise, check if we have that right.
                ( SecurityIDs.isPluginSpecificRight(rightID) &&
                obj.ObjType != SecurityIDs.getPluginType(rightID) )
                ? true : checkRight(rightID);
        }



        /// <summary>
        /// Resolves a kind to its plugin type through an info store created for the session's APS
        /// name.
        /// </summary>
        static public int getObjectType(ISecuritySession session, System.String kind) {
            IInfoStore infoStore = (IInfoStore)InfoStoreFactory.Factory.MakeOcca(session.APSName, session);
            IPluginMgr ipMgr = infoStore.PluginMgr;
            IPluginInfo pi = ipMgr.GetPluginInfo(kind);
            return pi.Type;
        }

    }
}
