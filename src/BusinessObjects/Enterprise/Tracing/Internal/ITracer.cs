/*
 * Logging contract with one enabled check per level, a message-only and a message-plus-exception
 * method per level, and assertion helpers; messages are objects, not strings.
 */
namespace BusinessObjects.Enterprise.Tracing.Internal
{
	using System;
	
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	
	
	public interface ITracer
	{
		
		/// <summary>
		/// The debug check is named DebugEnabled, without the Is prefix the other four checks use;
		/// implementers must match these names as they stand.
		/// </summary>
		bool DebugEnabled
		{
			get;
			
		}
		
		bool IsInfoEnabled
		{
			get;
			
		}
		
		bool IsWarnEnabled
		{
			get;
			
		}
		
		bool IsErrorEnabled
		{
			get;
			
		}
		
		bool IsFatalEnabled
		{
			get;
			
		}
		
		void  Assert(bool assertion, string message);
		
		void  AssertNotNull(object obj, string name);
		
		void  AssertEquals(object obj1, object obj2);
		
		void  AssertEqualsIgnoreCase(string str1, string str2);
		
		void  Debug(object message);
		
		void  Debug(object message, System.Exception e);
		
		void  Info(object message);
		
		void  Info(object message, System.Exception e);
		
		void  Warn(object message);
		
		void  Warn(object message, System.Exception e);
		
		void  Error(object message);

		void  Error(object message, System.Exception e);

		void  Fatal(object message);

		void  Fatal(object message, System.Exception e);
	}
}
