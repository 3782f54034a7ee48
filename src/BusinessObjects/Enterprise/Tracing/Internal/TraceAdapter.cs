/*
 * Implements ITracer by forwarding each member, one to one, to the library ILogger held in
 * m_logger, mapping each PascalCase name to the library's lower-case method; Assert maps to
 * assertLog. The adapter adds no filtering or formatting, so level checks and output depend
 * entirely on that logger.
 */
using BusinessObjects.Enterprise.Lib.Tracing;
namespace BusinessObjects.Enterprise.Tracing.Internal
{
	using System;
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	
	/// <summary>
	/// Declared without an access modifier, so it is internal; outside this assembly it is
	/// reachable only as the ITracer returned by EnterpriseTraceManager.getLogger.
	/// </summary>
	class TraceAdapter:ITracer
	{
		
		public bool DebugEnabled
		{
			get
			{
				return m_logger.isDebugEnabled();
			}
			
		}
		public bool IsInfoEnabled
		{
			get
			{
				return m_logger.isInfoEnabled();
			}
			
		}
		public bool IsWarnEnabled
		{
			get
			{
				return m_logger.isWarnEnabled();
			}
			
		}
		public bool IsErrorEnabled
		{
			get
			{
				return m_logger.isErrorEnabled();
			}
			
		}
		public bool IsFatalEnabled
		{
			get
			{
				return m_logger.isFatalEnabled();
			}
			
		}
		private ILogger m_logger;
		
		/// <summary>
		/// The logger is stored without a null check; with a null logger, the first member call
		/// throws NullReferenceException.
		/// </summary>
		public TraceAdapter(ILogger logger)
		{
			this.m_logger = logger;
		}
		
		public void  Assert(bool assertion, string message)
		{
			m_logger.assertLog(assertion, message);
		}
		
		public void  AssertNotNull(object obj, string name)
		{
			m_logger.assertNotNull(obj, name);
		}
		
		public void  AssertEquals(object obj1, object obj2)
		{
			m_logger.assertEquals(obj1, obj2);
		}
		
		public void  AssertEqualsIgnoreCase(string str1, string str2)
		{
			m_logger.assertEqualsIgnoreCase(str1, str2);
		}
		
		public void  Debug(object message)
		{
			m_logger.debug(message);
		}
		
		public void  Debug(object message, System.Exception e)
		{
			m_logger.debug(message, e);
		}
		
		public void  Info(object message)
		{
			m_logger.info(message);
		}
		
		public void  Info(object message, System.Exception e)
		{
			m_logger.info(message, e);
		}
		
		public void  Warn(object message)
		{
			m_logger.warn(message);
		}

		public void  Warn(object message, System.Exception e)
		{
			m_logger.warn(message, e);
		}
		
		public void  Error(object message)
		{
			m_logger.error(message);
		}
		
		public void  Error(object message, System.Exception e)
		{
			m_logger.error(message, e);
		}

		public void  Fatal(object message)
		{
			m_logger.fatal(message);
		}

		public void  Fatal(object message, System.Exception e)
		{
            m_logger.fatal(message, e);
		}
	}
}
