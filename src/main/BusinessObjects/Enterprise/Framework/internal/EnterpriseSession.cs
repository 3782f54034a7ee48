/*
 * Wraps a logged-on security session and exposes what other code asks of it: service lookups,
 * cluster and server lists, system information and logoff. Each instance keeps the security
 * session plus a service manager and a plugin manager, which both the normal and the
 * deserialization constructors obtain from process-wide factories. Server names and system-info
 * properties are read through two static caches that every instance shares; on a miss they run a
 * nested refresh helper that queries the info store. Serialization stores only the security
 * session, so the managers are looked up again after deserializing.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections;

using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Security;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.OccaManager;
using BusinessObjects.Enterprise.Lib.Properties;


/**
 * This is an implementation of the enterprise session.
 */
namespace BusinessObjects.Enterprise.Framework.Internal {
    [Serializable]
    class EnterpriseSession : IEnterpriseSession, IEnterpriseSessionSecurity, ISerializable
    {
        private static readonly ILogger LOG = TraceManager.getLogger(typeof(EnterpriseSession).FullName);
        private ISecuritySession m_logon;
        private IServiceMgr m_serviceMgr;
        private IPluginMgr m_pluginMgr;



        /// <summary>
        ///  Constructor for system runtime system
        /// </summary>
        /// <param name="logon"></param>
        internal EnterpriseSession(ISecuritySession logon) {
            // The plugin manager is built as the "PluginDistribution" service with an empty server
            // name and this logon, so the logon field must be set before this call.
            this.m_logon = logon;
            this.m_serviceMgr = ServiceMgrFactory.ServiceMgr;
            this.m_pluginMgr = (IPluginMgr)OCCAMgrFactory.OCCAMgr.getOCCAFactory("PluginDistribution").MakeOcca("", m_logon);
        }

        /// <summary>
        /// Populate the SerializationInfo with data needed to serialize the target object.
        /// </summary>
        /// <param name="serInfo"></param>
        /// <param name="context"></param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo serInfo, StreamingContext context)
        {
            // Only the security session is written, under key "A"; the deserialization constructor
            // reads that same key back.
            serInfo.AddValue("A", m_logon);
        }

        /// <summary>
        /// Deserialization ctor.
        /// </summary>
        /// <param name="serInfo"></param>
        /// <param name="context"></param>
        protected EnterpriseSession(SerializationInfo serInfo, StreamingContext context)
        {
            try
            {
                // The managers are rebuilt in the same order as in the normal constructor, because
                // the plugin manager needs m_logon to be restored first.
                m_logon = (ISecuritySession)serInfo.GetValue("A", typeof(ISecuritySession));
                m_serviceMgr = ServiceMgrFactory.ServiceMgr;
                m_pluginMgr = (IPluginMgr)OCCAMgrFactory.OCCAMgr.getOCCAFactory("PluginDistribution").MakeOcca("", m_logon);
            }
            catch (SDKException ex)
            {
                // Any SDKException raised while restoring is rethrown as a serialization exception
                // that wraps the original.
                throw new SDKException.SerializationException(ex);
            }

        }

        public string[] GetServiceNames(string svr, int type) {
            try {
                string hostName;
                string aps;
                // An empty svr, in any case, selects the logon's own APS name and the "aps"
                // suffix. svr must not be null, because ToUpper is called on it.
                if ("".ToUpper().Equals(svr.ToUpper())) {
                    hostName = m_logon.APSName;
                    aps = "aps";
                } else {
                    hostName = svr;
                    // The text after the last dot becomes the suffix, and hostName keeps the whole
                    // string. For example, "node1.cms" gives hostName "node1.cms" and aps "cms",
                    // while "node1" has no dot and falls back to "aps".
                    int i = hostName.LastIndexOf('.');
                    if (i != -1) {
                        aps = hostName.Substring(i + 1);
                    } else {
                        aps = "aps";
                    }
                }
                // The last argument is true only when type equals CE_SERVICE_ADMIN_SERVICES.
                // Framework failures are rethrown as ServiceFailureException carrying the svr that
                // was passed in.
                return m_serviceMgr.getServiceNames(new ServerSpec(hostName, aps, m_logon.APSName, false), m_logon.UserUri, (type == IEnterpriseSessionFields.CE_SERVICE_ADMIN_SERVICES));
            } catch (OCAFrameworkException ex) {
                throw new SDKException.ServiceFailureException(String.Empty, svr, ex);
            }
        }

        /// <summary>
        /// get an OCCA
        /// </summary>
        /// <param name="svr">APS where the service provider is loaded</param>
        /// <param name="serviceName">service type, see '*ServiceNames'</param>
        public object GetService(string svr, String serviceName) {
            LOG.debug("GetService(): enter");
            if (LOG.isInfoEnabled()) {
                LOG.info("GetService(): service=" + serviceName + ", server=" + svr);
            }

            // The factory is looked up by service name on each call and then asked for a new
            // service object for svr under this logon. Both results are checked by the logger's
            // assertions.
            IOccaFactory serviceFactory = OCCAMgrFactory.OCCAMgr.getOCCAFactory(serviceName);
            LOG.assertNotNull(serviceFactory, "factory");
            object service = serviceFactory.MakeOcca(svr, m_logon);
            LOG.assertNotNull(service, "service");

            LOG.debug("GetService(): exit");

            return service;
        }

        /// <summary>
        /// get an OCCA
        /// </summary>
        /// <param name="serviceName">service type, see '*ServiceNames'</param>
        public object GetService(String serviceName) {
            // Passes String.Empty as the server, which GetService hands unchanged to the factory's
            // MakeOcca.
            return this.GetService(String.Empty, serviceName);
        }

        /// <summary>
        /// logoff a session and cleanup resources
        /// </summary>
        public void Logoff() {
            if (LOG.isInfoEnabled()) {
                // An SDKException thrown while reading CmsName, ClusterName or UserInfo for the
                // log line is swallowed, so logging cannot stop the logoff below.
                try {
                    LOG.info("logoff(): aps=" + CmsName + ",cluster=" + ClusterName + ",userInfo=" + UserInfo);
                } catch (SDKException) {
                }
            }
            m_logon.Logoff();
            LOG.debug("logoff(): exit");
        }

        /// <summary>
        ///  for debugging purpose, not public use   
        /// </summary>
        public override String ToString() {
            return "(EnterpriseSession:logon=" + m_logon + ",service manager=" + m_serviceMgr + ",pluginMgr=" + m_pluginMgr + ")";
        }

        public string APSName {
            get {
                return m_logon.APSName;
            }
        }

        public string CmsName {
            get {
                // Returns the same value as APSName.
                return m_logon.APSName;
            }
        }
        public int EnterpriseVersion {
            get {
                return m_logon.APSVersion;
            }
        }

        [Obsolete("\"APSVersion\" is deprecated; use \"EnterpriseVersion\" instead.")]
        public int APSVersion {
            get { return EnterpriseVersion; }
        }

        public string[] ClusterMembers {
            get {
                // This reads the service manager from ServiceMgrFactory on each call rather than
                // using m_serviceMgr.
                ServerSpec ss = new ServerSpec("", "", m_logon.APSName, m_logon.ClusterName);
                return ServiceMgrFactory.ServiceMgr.getClusterMembers(ss);
            }
        }

        public string ClusterName {
            get {
                return m_logon.ClusterName;
            }
        }

        public BusinessObjects.Enterprise.Security.ILogonTokenMgr LogonTokenMgr {
            get {
                return m_logon.LogonTokenMgr;
            }
        }

        virtual public BusinessObjects.Enterprise.Plugin.IPluginMgr PluginManager {
            get {
                return m_pluginMgr;
            }
        }

        public BusinessObjects.Enterprise.Security.Internal.ISecuritySession SecuritySession {
            get {
                return m_logon;
            }
        }

        /// <summary>
        /// These caches are static, so all sessions in the process share their entries. The two
        /// caches are created with different numeric arguments.
        /// </summary>
        private static readonly ISimpleCache m_systemInfocache = new SimpleCache(new Hashtable(), 180000L);
        private static readonly ISimpleCache m_serverNamesCache = new SimpleCache(new Hashtable(), 120000L);
        private static readonly IRefreshHelper m_serverNamesRefresher;
        private static readonly IRefreshHelper m_systemInfoPropertiesRefresher;

        static EnterpriseSession() {
            // This runs after the field initializers, so LOG ends up holding the logger obtained
            // by this string name.
            LOG = TraceManager.getLogger("BusinessObjects.Enterprise.Framework.internal.EnterpriseSession");
            m_serverNamesRefresher = new ServerNamesRefreshHelper();
            m_systemInfoPropertiesRefresher = new SystemInfoPropertiesRefreshHelper();
        }

        private class ServerNamesRefreshHelper : IRefreshHelper {
            public virtual Object refresh(Object key, Object[] args) {
                // args[0] is expected to be the security session. When args is null, a null
                // session is passed on to MakeOcca.
                ISecuritySession sec = (ISecuritySession)((args != null) ? args[0] : null);

                IInfoStore store = (IInfoStore)InfoStoreFactory.Factory.MakeOcca("", sec);
                IInfoObjects objects = store.Query("SELECT SI_NAME FROM CI_SYSTEMOBJS WHERE SI_PARENTID = 16");
                IEnumerator it = objects.GetEnumerator();
                // The array is sized from the query's Count and filled in enumeration order. The
                // count and the number of enumerated items must agree, or the array will have null
                // slots or overflow.
                string[] serverNames = new string[objects.Count];

                int count = 0;
                while (it.MoveNext()) {
                    IInfoObject oneObject = (IInfoObject)it.Current;

                    serverNames[count++] = (string)oneObject.Properties.GetProperty(PropertyIds.SI_NAME).Value;
                }

                return serverNames;
            }
        }

        public string[] ServerNames {
            get {
                // The cache key is built from the APS name and the cluster name. Sessions that
                // produce equal ServerSpec keys read the same cached array.
                ServerSpec serverSpec = new ServerSpec("", "", m_logon.APSName, m_logon.ClusterName);

                try {
                    return (string[])m_serverNamesCache.get(serverSpec, new object[] { m_logon }, m_serverNamesRefresher);
                } catch (RefreshException rex) {
                    // The refresh failure's Reason is cast to SDKException before it is rethrown,
                    // so a Reason of any other type surfaces as an InvalidCastException instead.
                    throw (SDKException)rex.Reason;
                }
            }
        }

        virtual public IProperties SystemInfoProperties {
            get {
                try {
                    // This key carries only the cluster name, so sessions on one cluster can share
                    // a single system-info entry.
                    return (IProperties)m_systemInfocache.get(new ServerSpec("", "", "", m_logon.ClusterName), new object[] { m_logon }, m_systemInfoPropertiesRefresher);
                } catch (RefreshException rex) {
                    throw (SDKException)rex.Reason;
                }
            }
        }


        private class SystemInfoPropertiesRefreshHelper : IRefreshHelper {
            public virtual Object refresh(Object key, Object[] args) {
                ISecuritySession sec = (ISecuritySession)((args != null) ? args[0] : null);

                IInfoStore store = (IInfoStore)InfoStoreFactory.Factory.MakeOcca("", sec);
                IInfoObjects objects = store.Query("SELECT SI_SYSTEM_INFO FROM CI_SYSTEMOBJS WHERE SI_ID = 4");
                PropertyBag pb;
                // An empty result throws UnexpectedException. A missing or non-container
                // SI_SYSTEM_INFO property throws PropertyNotFound. Otherwise the bag's copy()
                // result is what gets cached and returned.
                if (objects.Count != 0) {
                    IInfoObject systemObject = objects[0];
                    IProperty p = systemObject.Properties.GetProperty(PropertyIds.SI_SYSTEM_INFO);
                    if (p != null && p.IsContainer)
                        pb = ((PropertyBag)p.Value).copy();
                    else
                        throw new SDKRuntimeException.PropertyNotFound("SI_SYSTEM_INFO");
                } else {
                    throw new SDKRuntimeException.UnexpectedException();
                }

                return pb;
            }
        }

        virtual public BusinessObjects.Enterprise.Security.IUserInfo UserInfo {
            get {
                return m_logon.UserInfo;
            }
        }

        public virtual String SerializedSession {
            // Returns the security session's SessionID, not serialized object data.
            get { return m_logon.SessionID; }
        }

        #region IEnterpriseSessionObjectLifetime Members

        public virtual void dispose(bool distributable) {
            // A non-distributable dispose does a full Logoff, which also logs. A distributable
            // dispose only calls expire on the security session.
            if (!distributable)
                Logoff();
            else
                m_logon.expire();
        }

        public virtual int getOrder() {
            // Reports the LAST order constant to whatever sorts disposables.
            return IDisposableFields.LAST;
        }

        public virtual bool isDisposed() {
            // This reports disposed only when the security session says it has been logged off.
            return m_logon.isSessionLoggedOff();
        }
        #endregion
    }
}
