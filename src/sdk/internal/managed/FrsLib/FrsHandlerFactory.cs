/*
 * Hands out one shared factory, created on first access under a lock on the factory type so that
 * concurrent first calls still produce a single instance; each makeHandler call returns a new
 * FRSHandler.
 */
using BusinessObjects.Enterprise.OcaFramework;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// ServerHandlerFactory
	/// </summary>
	public class FrsHandlerFactory : IServerHandlerFactory
	{
		private static IServerHandlerFactory s_singleton = null;

		public static IServerHandlerFactory Factory
		{
			get
			{
                // lock the class
			    lock (typeof(FrsHandlerFactory))
				{
                    if (s_singleton == null)
                    {
                        // create
                        s_singleton = new FrsHandlerFactory();
                    }

                    return s_singleton;
                }
            }
        }

		/// <summary>
		/// No handler is cached: callers get a fresh FRSHandler every time.
		/// </summary>
		public virtual IServerHandler makeHandler()
		{
			// Create server handler

			return new FRSHandler();
		}
	}
}
