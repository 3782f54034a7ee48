/*
 * Looks up plugin descriptions from a CMS's plugin distribution service and caches them
 * process-wide, keyed by cluster so several clusters can share the cache. The first lookup on a
 * cluster fetches the categories through GetPlugins and indexes each plugin by ProgID, kind and
 * type, so later lookups by any of these keys are served from the cache. A key still missing after
 * that is fetched on its own. A key the service rejects is recorded in a separate map, so repeat
 * requests fail without a remote call. The remote proxy is created lazily on first use and reused
 * by the instance.
 */
using System;
using System.Collections;

using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using PluginDistributionPackage = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using PluginDistributionExPackage = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Plugin.Internal;

namespace BusinessObjects.Enterprise.Plugin.Internal
{
    internal class PluginMgr : IPluginMgr
    {
        /// <summary>
        /// Scopes a lookup key (ProgID, kind, type, category or the empty-string marker) to a
        /// cluster, so the static caches can hold entries for several clusters without collisions.
        /// </summary>
        internal class PluginInfoKey
        {
            private string m_clusterName;
            private object m_realKey;

            public PluginInfoKey(string clusterName, object realKey)
            {
                m_clusterName = clusterName;
                m_realKey = realKey;
            }

            public override bool Equals(object obj)
            {
                bool retval;
                if (this == obj)
                {
                    retval = true;
                }
                else if (obj is PluginInfoKey)
                {
                    PluginInfoKey key = (PluginInfoKey) obj;
                    // Cluster names compare by string value and the wrapped keys by their own
                    // Equals, so the boxed key type matters: a boxed short and a boxed int of the
                    // same number are not equal.
                    retval = m_clusterName == key.m_clusterName &&
                             m_realKey.Equals(key.m_realKey);
                }
                else
                {
                    retval = false;
                }

                return retval;
            }

            public override int GetHashCode()
            {
                // Sums both hashes so that equal keys hash equally; both fields must be non-null.
                return m_clusterName.GetHashCode() + m_realKey.GetHashCode();
            }

            public override String ToString()
            {
                return string.Format("{0}:{1}", m_clusterName, m_realKey);
            }
        }

        /// <summary>
        /// Supplies the service manager with a helper that narrows CORBA references to the
        /// versioned plugin distribution interface and frees them on release.
        /// </summary>
        private class PluginMgrHelperFactory : IHelperFactory
        {
            public IStubHelper makeHelper()
            {
                return new StubHelper();
            }

            private class StubHelper : AbstractStubHelper
            {
                public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
                {
                    return PluginDistributionVerHelper.narrow(obj);
                }

                public override void release(object obj)
                {
                    ((PluginDistributionVerOperations) obj).free();
                }
            }
        }

        /// <summary>
        /// Only stores the connection settings; no remote call happens until Stub is first read.
        /// </summary>
        public PluginMgr(string server, string cms, string cluster, string uri, string token)
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("PluginManager(): server=" + server + ",cms=" + cms + ",uri=" + uri);
            }

            m_svr = server;
            m_aps = cms;
            m_uri = uri;
            m_token = token;
            m_cluster = cluster;
        }

        /// <summary>
        /// Creates the proxy lazily. The field is read under the lock and the service handle is
        /// obtained outside it. If two threads race, the second lock keeps the first proxy stored,
        /// and both callers return that same one.
        /// </summary>
        private PluginDistributionVerOperations Stub
        {
        get
        {
            PluginDistributionVerOperations retval;
            lock (this)
            {
                retval = m_stub;
            }

            if (null == retval)
            {
                LOG.debug("Stub: called!");

                try
                {
                    // Resolves the PluginDistribution service on the named server and CMS within
                    // the cluster; framework failures are logged and rethrown as mapped SDK
                    // exceptions.
                    IManagedService handler =
                        ServiceMgrFactory.ServiceMgr.getManagedService(
                            "NO_ID", "PluginDistribution", new ServerSpec(m_svr, "aps", m_aps, m_cluster),
                            m_uri, m_token, s_helperFactory);

                    LOG.assertNotNull(handler, "handler");

                    retval = new _PluginDistributionVerProxy(handler);
                    lock (this)
                    {
                        if (null == m_stub)
                        {
                            m_stub = retval;
                        }
                    }
                }
                catch (OCAFrameworkException e)
                {
                    LOG.warn("Stub: failed to initialize plugin manager," +
                             "server=" + m_svr + ", cms=" + m_aps +
                             ",uri=" + m_uri, e);
                    throw Exception.SDKException.map(e);
                }
            }
            return m_stub;
        }
        }

        /// <summary>
        /// Resolves the plugin through GetPluginInfo, which throws for unknown keys, then asks its
        /// factory for the interface named by type. A plugin whose factory could not be created
        /// ends in PluginNotFoundException.
        /// </summary>
        public virtual object GetPluginInterface(object plgkey, String type)
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("GetPluginInterface(): key=" + plgkey + ",category=" + type);
            }

            PluginInfo p = (PluginInfo) GetPluginInfo(plgkey);
            IPluginFactory fac;
            if (null != p && null != (fac = p.Factory))
            {
                return fac.makePlugin(type);
            }

            throw new Exception.SDKException.PluginNotFoundException(p.ProgID);
        }

        /// <summary>
        /// The key may be an integer type, a ProgID or a kind string. The steps run in order:
        /// validate, make sure the cluster's plugin list is cached, try the cache, consult the
        /// negative map, fetch from the service, then cache the result under its type, ProgID and
        /// kind.
        /// </summary>
        public IPluginInfo GetPluginInfo(object key)
        {
            if (null == key)
            {
                throw new Exception.SDKException.InvalidArgumentException("null");
            }

            // Without this check, an empty string would hit the cluster's loaded marker, which
            // holds a bool, and fail the cast to IPluginInfo below.
            if (key.ToString().Length == 0)
            {
                throw new Exception.SDKException.InvalidArgumentException(key.ToString());
            }

            object pk = new PluginInfoKey(m_cluster, key);
            IPluginInfo retval = null;
            if (LOG.isDebugEnabled())
                LOG.debug("getPluginInfo(): key=" + key);
            // loadKnownPluginsForCluster calls GetPlugins, which locks s_cache.SyncRoot again.
            // Monitor locks are reentrant, so this thread proceeds, but other lookups wait for the
            // whole first load, including its remote calls.
            lock (s_cache.SyncRoot)
            {
                loadKnownPluginsForCluster();
                retval = (IPluginInfo) s_cache[pk];
            }

            if (null == retval)
            {
                if(LOG.isDebugEnabled())
                    LOG.debug("GetPluginInfo(): PluginInfo not found in cache");
	            // Keys the service rejected earlier fail here at once, without a remote call.
	            lock(s_nonExisting.SyncRoot) {
		            if(s_nonExisting[pk] != null && (bool)s_nonExisting[pk]) {
			            if(LOG.isDebugEnabled()) LOG.debug("(getPluginInfo:161): plugin found in the non existing map");
			            throw new Exception.SDKException.PluginNotFoundException(key.ToString());
		            }
		
	            }

                string infostr = null;

                try
                {
                    // Integer keys are fetched by type after Convert.ToInt16, which throws
                    // OverflowException for values outside the short range, such as 40000. String
                    // keys are fetched as ProgIDs.
                    if (key is Int16 || key is Int32 || key is Int64)
                    {
                        infostr = Stub.getPluginInfoByTypeVer(ISecuritySession_Fields.CURRENT_VERSION,
                            PluginDistributionExPackage.Platform.PLATFORM_INDEPENDENT,
                            Convert.ToInt16(key));
                    }
                    else if (key is string)
                    {
                        string progID = (string) key;
                        infostr = Stub.getPluginInfoVer(ISecuritySession_Fields.CURRENT_VERSION,
                            PluginDistributionExPackage.Platform.PLATFORM_INDEPENDENT, progID);
                    }
                    else
                    {
                        LOG.assertLog(false, "key must be either Integer or String");
                    }
                }
                catch (oca_abuse e)
                {

                    // The rejected key is remembered per cluster before throwing, so the next
                    // lookup for it stops at the negative-map check.
                    lock (s_nonExisting.SyncRoot) {
                        s_nonExisting[pk] = true;
                    }
                    LOG.warn("getPluginInfo(): Failed to get plugin:key=" + pk, e);
                    throw new Exception.SDKException.PluginNotFoundException(key.ToString(), e);
                }

                // Parsing and factory creation run outside the cache lock, so a slow plugin load
                // does not block other lookups.
                PluginInfo info = new PluginInfo(infostr);

                lock (s_cache.SyncRoot)
                {
                    // Another thread may have cached the same plugin in the meantime. Its entry
                    // wins and this one is dropped, so all callers share one instance.
                    retval = (IPluginInfo) s_cache[pk];
                    if (null == retval)
                    {
                        if(LOG.isDebugEnabled())
                            LOG.debug("GetPluginInfo(): PluginInfo still not found in cache");
                        retval = info;

                        // Indexed under type, ProgID and kind, so a later lookup by any of them
                        // hits the cache.
                        s_cache[new PluginInfoKey(m_cluster, retval.Type)] = retval;
                        s_cache[new PluginInfoKey(m_cluster, retval.ProgID)] = retval;
                        s_cache[new PluginInfoKey(m_cluster, retval.Kind)] = retval;
                    }
                }
            }

            LOG.debug("getPluginInfo(): exit");
            return retval;
        }

        /// <summary>
        /// cat must be one of the exact, case-sensitive names desktop, admin, auth, dest, meta or
        /// unknown; anything else throws PluginCategoryException. Results are cached per cluster
        /// and category as an array, so the service is asked once per category.
        /// </summary>
        public virtual IPluginInfo[] GetPlugins(string cat)
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("GetPlugins(): category=" + cat);
            }

            try
            {
                PluginDistributionPackage.plugin_category category = null;
                if (cat.Equals("desktop"))
                {
                    category = PluginDistributionPackage.plugin_category.Desktop;
                }
                else if (cat.Equals("admin"))
                {
                    category = PluginDistributionPackage.plugin_category.Admin;
                }
                else if (cat.Equals("auth"))
                {
                    category = PluginDistributionPackage.plugin_category.Auth;
                }
                else if (cat.Equals("dest"))
                {
                    category = PluginDistributionPackage.plugin_category.Dest;
                }
                else if (cat.Equals("meta"))
                {
                    category = PluginDistributionPackage.plugin_category.Meta;
                }
                else if (cat.Equals("unknown"))
                {
                    category = PluginDistributionPackage.plugin_category.Unknown;
                }
                else
                {
                    LOG.warn("Category not recognized:" + cat);
                    throw new Exception.SDKException.PluginCategoryException(cat);
                }
                IPluginInfo[] retval = null;


                // The category object itself is the wrapped key, sharing s_cache with the
                // single-plugin entries.
                object key = new PluginInfoKey(m_cluster, category);
                lock(s_cache.SyncRoot) {
                    retval = (IPluginInfo[]) s_cache[key];
                }
                if (null != retval)
                {
                    return retval;
                }

                LOG.info("Not loaded");
                string[] rawPlugins = Stub.getPluginInfos(category);
                IPluginInfo[] infos = new IPluginInfo[rawPlugins.Length];
                // A description that fails to parse is logged and left as a null slot, so the
                // returned array can contain nulls.
                for (int i = 0; i < rawPlugins.Length; i++)
                {
                    try {
                        infos[i] = new PluginInfo(rawPlugins[i]);
                    } catch(System.Exception e) {
                        LOG.error("(getPlugins:292): unexpected exception", e);
                    }
                }

                lock (s_cache.SyncRoot)
                {
                    retval = (IPluginInfo[]) s_cache[key];
                    // If another thread cached this category first, its array is returned and
                    // these infos are discarded.
                    if (null == retval)
                    {
                        retval = infos;
                        s_cache[key] = retval;

                        // Each plugin is also indexed on its own, which is how
                        // loadKnownPluginsForCluster fills the entries GetPluginInfo reads.
                        for (int i = 0; i < infos.Length; i++)
                        {
                            IPluginInfo info = infos[i];
                            if (null != info)
                            {
                                s_cache[new PluginInfoKey(m_cluster, info.ProgID)] = info;
                                s_cache[new PluginInfoKey(m_cluster, info.Kind)] = info;
                                s_cache[new PluginInfoKey(m_cluster, info.Type)] = info;

                                if(info.ProgID.Equals("WeltaRen.CMSAdmin")) {
                                    // hack to add also the legacy prog ids for the obsolete APSAdmin plugin
                                    s_cache[new PluginInfoKey(m_cluster, "WeltaRen.APSAdmin")] = info;
                                    s_cache[new PluginInfoKey(m_cluster, "APSAdmin")] = info;
                                }
                            }
                        }
                    }
                }

                LOG.assertNotNull(retval, "info");
                return retval;
            }
            catch (oca_abuse e)
            {
                LOG.warn("GetPlugins(): Failed to load plugins, category=" + cat, e);
                throw new Exception.SDKException.PluginCategoryException(cat, e);
            }
        }

        private static readonly ILogger LOG = TraceManager.getLogger(typeof (PluginMgr).FullName);

        private string m_svr;
        private string m_aps;
        private string m_uri;
        private string m_cluster;

        private string m_token;
        private PluginDistributionVerOperations m_stub;

        /// <summary>
        /// Process-wide and shared by all PluginMgr instances. It holds IPluginInfo values, one
        /// IPluginInfo[] per category and a bool marker per cluster, all keyed by PluginInfoKey.
        /// Every access locks SyncRoot.
        /// </summary>
        private static readonly IDictionary s_cache = new Hashtable();
        private static readonly IHelperFactory s_helperFactory = new PluginMgrHelperFactory();

        /// <summary>
        /// Must be called with s_cache.SyncRoot held. It loads five categories once per cluster,
        /// with meta not among them, then stores true under the empty-string key as the loaded
        /// marker. If any GetPlugins call throws, the marker is not set, so the next lookup tries
        /// again and reuses the categories already cached.
        /// </summary>
        private void loadKnownPluginsForCluster()
        {

            Object result = s_cache[new PluginInfoKey(m_cluster, "")];
            if(result == null) {
                GetPlugins("desktop");
                GetPlugins("auth");
                GetPlugins("admin");
                GetPlugins("dest");
                GetPlugins("unknown");

                s_cache[new PluginInfoKey(m_cluster, "")] = true;
            }

        }

        /// <summary>
        /// Per-cluster keys the service rejected, each mapped to true.
        /// </summary>
        private static readonly IDictionary s_nonExisting = new Hashtable();
    }
}
