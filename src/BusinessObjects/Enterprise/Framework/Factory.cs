/*
 * Hands out one shared ISessionMgr, created lazily by the internal CEFactory while a lock on the
 * Factory type is held.
 */
namespace BusinessObjects.Enterprise.Framework {
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

	public class Factory
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(Factory).FullName);
		private static ISessionMgr m_mgr = null;

		public Factory()
		{
		}

		public static ISessionMgr GetSessionMgr()
		{
			lock (typeof(Factory))
			{
				// A null result from makeSessionMgr is not cached, so the next call tries again.
				if (m_mgr == null)
				{
					m_mgr = BusinessObjects.Enterprise.Framework.Internal.CEFactory.Factory.makeSessionMgr();
				}
				return m_mgr;
			}
		}
	}
}
