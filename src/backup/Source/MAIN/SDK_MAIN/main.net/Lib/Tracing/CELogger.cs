/*
 * Forwards each logging call and level check to a log4net logger that the constructor looks up by
 * name. The assert methods never throw: a failed check is written at Error level with a new,
 * unthrown exception attached.
 */
using System;
using System.Diagnostics;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// Logger that delegates to a log4net logger.
	/// </summary>
	internal class CELogger : ILogger
	{
		private log4net.ILog m_delegate;

		internal CELogger(String name)
		{
			// log4net returns the same logger for the same name, so several CELogger instances
			// with one name share its configuration.
			m_delegate = log4net.LogManager.GetLogger(name);
		}

		#region Interface Logger

		public bool isDebugEnabled()
		{
			return m_delegate.IsDebugEnabled;
		}

		public bool isInfoEnabled()
		{
			return m_delegate.IsInfoEnabled;
		}

		public bool isWarnEnabled()
		{
			return m_delegate.IsWarnEnabled;
		}
	
		public bool isErrorEnabled()
		{
			return m_delegate.IsErrorEnabled;
		}

		public bool isFatalEnabled()
		{
			return m_delegate.IsFatalEnabled;
		}

		public void assertLog(bool assertion, String msg)
		{
			if (! assertion)
			{
				// This goes through log4net's Error level, so a failed assertion produces no
				// output when Error is disabled.
				m_delegate.Error(msg, new System.Exception());
			}
		}

		public void assertNotNull(Object obj, String name)
		{
			if (obj == null)
				assertLog(false, String.Format("Variable \"{0}\" should not be null.", name));
		}
		
		public void assertEquals(Object obj1, Object obj2)
		{
			// Two nulls count as equal and exactly one null fails; for example, (null, "a") logs
			// "Expected:, but was:a", because null concatenates as empty.
			if (obj1 == null || obj2 == null)
			{
				if (obj1 != obj2)
				{
					bool value = false;
					assertLog(value, "Expected:" + obj1 + ", but was:" + obj2);
				}
			}
			else
			{
				// Non-null values are compared with obj1's Equals, so the result follows that
				// type's own definition of equality.
				if (! obj1.Equals(obj2))
				{
					bool value = false;
					assertLog(value, "Expected:" + obj1 + ", but was:" + obj2);
				}
			}
		}
		
		/// <summary>
		/// Compares both strings after upper-casing them with the current culture, so "abc" and
		/// "ABC" pass; nulls are handled as in assertEquals.
		/// </summary>
		public void assertEqualsIgnoreCase(String obj1, String obj2)
		{
			if (obj1 == null || obj2 == null)
			{
				if (obj1 != obj2)
				{
					assertLog(false, "Expected:" + obj1 + ", but was:" + obj2);
				}
			}
			else if (obj1.ToUpper() != obj2.ToUpper())
			{
				assertLog(false, "Expected:" + obj1 + ", but was:" + obj2);
			}
		}
		
		public void debug(Object message)
		{
			m_delegate.Debug(message);
		}

		public void debug(Object message, System.Exception e)
		{
			m_delegate.Debug(message, e);
		}
		
		public void info(Object message)
		{
			m_delegate.Info(message);
		}

		public void info(Object message, System.Exception e)
		{
			m_delegate.Info(message, e);
		}

		public void warn(Object message)
		{
			m_delegate.Warn(message);
		}

		public void warn(Object message, System.Exception e)
		{
			m_delegate.Warn(message, e);
		}

		public void error(Object message)
		{
			m_delegate.Error(message);
		}

		public void error(Object message, System.Exception e)
		{
			m_delegate.Error(message, e);
		}

		public void fatal(Object message)
		{
			m_delegate.Fatal(message);
		}

		public void fatal(Object message, System.Exception e)
		{
			m_delegate.Fatal(message, e);
		}

		#endregion
	}
}
