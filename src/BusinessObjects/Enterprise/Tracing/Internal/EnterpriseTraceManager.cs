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
			ITracer newTracer = new TraceAdapter(TraceManager.getLogger(name));
			return newTracer;
		}
		
		public static ITracer getLogger(System.Type clazz)
		{
			ITracer newTracer = new TraceAdapter(TraceManager.getLogger(clazz.FullName));
			return newTracer;
		}
	}
}
