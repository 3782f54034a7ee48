/*
 * Lazily creates one shared factory that builds PluginMgr objects for a server, taking the CMS
 * name, cluster, user URI and logon token either from a security session or as separate arguments.
 */
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Plugin.Internal
{
    internal class PluginMgrFactory : IOccaFactory
    {
        private static readonly ILogger LOG = TraceManager.getLogger(typeof (PluginMgrFactory).FullName);
        private static PluginMgrFactory _singleton;
        private PluginMgrFactory() {}

        public static PluginMgrFactory Factory
        {
        get
        {
            // Locking on the type object serializes first access, so concurrent callers cannot
            // each create an instance.
            lock(typeof(PluginMgrFactory))
            {
                if( null == _singleton)
                {
                    _singleton = new PluginMgrFactory();
                }
                return _singleton;
            }
        }
        }

        public object MakeOcca(string server, ISecuritySession session)
        {

            // A null session throws NullReferenceException when its properties are read.
            return new PluginMgr(server, session.APSName, session.ClusterName, session.UserUri, session.LogonToken);
        }

        public IPluginMgr MakePluginMgr(string server, string cms, string cluster, string uri, string token)
        {
            return new PluginMgr(server, cms, cluster, uri, token);
        }
    }
}
