/*
 * Declares the SDK's logger: an enabled check for each of five levels from debug to fatal, four
 * assertion helpers, and for each level a message-only and a message-plus-exception overload.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// The SDK's logger, as TraceManager.getLogger hands it out (CELogger, DumbLogger).
	/// </summary>
	public interface ILogger
	{
		bool isDebugEnabled();
		bool isInfoEnabled();
		bool isWarnEnabled();
		bool isErrorEnabled();
		bool isFatalEnabled();
		void assertLog(bool assertion, String msg);
		void assertNotNull(Object obj, String name);
		void assertEquals(Object obj1, Object obj2);
		void assertEqualsIgnoreCase(String obj1, String obj2);
		/// <summary>
		/// Messages are typed object rather than string.
		/// </summary>
		void debug(Object message);
		void debug(Object message, System.Exception e);
		void info(Object message);
		void info(Object message, System.Exception e);
		void warn(Object message);
		void warn(Object message, System.Exception e);
		void error(Object message);
		void error(Object message, System.Exception e);
		void fatal(Object message);
		void fatal(Object message, System.Exception e);
	}
}
