// Hands out an Administrator for session.GetService([server,] "OCAAdministrator"): the server's OCAAdministrator, its own service admin ("").
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Admin.Internal
{
    public class AdministratorFactory : IOccaFactory
    {
        private static AdministratorFactory _singleton;

        public static AdministratorFactory Factory
        {
            get
            {
                // Locking around the null check makes the lazy creation atomic, so threads that
                // ask at the same moment still share one instance.
                lock (typeof(AdministratorFactory))
                {
                    if (_singleton == null)
                    {
                        _singleton = new AdministratorFactory();
                    }
                    return _singleton;
                }
            }
        }

        public object MakeOcca(string server, ISecuritySession session)
        {
            try
            {
                // The text after the last dot is the server type: "host.cms" gives "cms", while
                // "host" has no dot and falls back to "aps"; server must not be null.
                int dot = server.LastIndexOf('.');
                OCAAdministrator oca = OCAAdministratorHelper.narrow(ServiceMgrFactory.ServiceMgr.getUnmanagedService(ServiceNames.OCA_A_IOCAADMINISTRATOR,
                    new ServerSpec(server, dot != -1 ? server.Substring(dot + 1) : "aps", session.APSName, session.ClusterName), session.UserUri));
                Administrator admin = new Administrator();
                // An empty server name takes the session's APS name instead; the server object
                // argument is left null.
                admin.initialize(server.Length == 0 ? session.APSName : server, oca, session.UserUri, null);
                admin.initServiceAdmin("");
                return admin;
            }
            catch (OCAFrameworkException e)
            {
                // Framework failures leave as the exception that SDKException.map builds; other
                // exceptions pass through unchanged.
                throw SDKException.map(e);
            }
        }
    }
}
