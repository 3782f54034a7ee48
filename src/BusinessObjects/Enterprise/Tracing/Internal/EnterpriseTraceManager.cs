/*
 * Wraps the library TraceManager so callers get ITracer objects. Each getLogger call builds a new
 * TraceAdapter around the named logger, and the Type overload uses the type's full name as that
 * name.
 */
namespace BusinessObjects.Enterprise.Tracing.Internal
{
	using System;
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

	public class EnterpriseTraceManager
	{
		public static void  resetAndConfigure(System.String resource)
		{
			TraceManager.resetAndConfigure(resource);
		}
		
		public static ITracer getLogger(System.String name)
		{
			return new TraceAdapter(TraceManager.getLogger(name));
		}
		
		public static ITracer getLogger(System.Type clazz)
		{
			return new TraceAdapter(TraceManager.getLogger(clazz.FullName));
		}
	}
}
