/*
 * Hands out one shared factory, created lazily on first access to Factory. Through MakeOcca, it
 * builds a new InfoStore for a server name and security session. The factory keeps no state
 * between calls apart from the singleton itself.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using IOccaFactory = BusinessObjects.Enterprise.OccaManager.Internal.IOccaFactory;
	using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

	public class InfoStoreFactory : IOccaFactory
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(InfoStoreFactory).FullName);

		private static InfoStoreFactory _singleton;

		public static InfoStoreFactory Factory
		{
			get
			{
				// Locking both the null check and the creation stops two threads from each
				// building an instance. Any other code that locks the same Type object competes
				// for this lock.
				lock (typeof(InfoStoreFactory))
				{
					if (_singleton == null)
					{
						_singleton = new InfoStoreFactory();
					}
					return _singleton;
				}
			}

		}

		public object MakeOcca(string svr, ISecuritySession session)
		{
			if (LOG.isDebugEnabled())
			{
				LOG.debug("enter: makeOCCA()");
			}
			object occa = null;

			// Each call builds a new InfoStore, and nothing caches it.
			occa = new InfoStore(svr, session);

			if (LOG.isDebugEnabled())
			{
				LOG.debug("exit: makeOCCA()");
			}
			return occa;
		}
	}
}
