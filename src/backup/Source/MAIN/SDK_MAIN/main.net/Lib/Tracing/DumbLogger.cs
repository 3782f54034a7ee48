/*
 * Implements ILogger with no effect: every write and assert method is empty, and every level check
 * returns false. When tracing is off or configuration fails, TraceManager hands out one shared
 * instance for every name. Callers that check a level before building a message skip that work.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// Logger that discards all output.
	/// </summary>
	internal class DumbLogger : ILogger
	{
		/// <summary>
		/// Assertions are not checked at all, so a failed condition passes silently.
		/// </summary>
		public virtual void  assertLog(bool assertion, System.String msg)
		{
		} 
		
		public virtual void  assertNotNull(System.Object object_Renamed, System.String name)
		{
		} 
		
		public virtual void  assertEquals(System.Object obj1, System.Object obj2)
		{
		} 
		
		public virtual void  assertEqualsIgnoreCase(System.String obj1, System.String obj2)
		{
		} 
		
		public virtual void  debug(System.Object message)
		{
		} 
		
		public virtual void  debug(System.Object message, System.Exception t)
		{
		} 
		
		public virtual void  error(System.Object message)
		{
		} 
		
		public virtual void  error(System.Object message, System.Exception t)
		{
		} 
		
		public virtual void  fatal(System.Object message)
		{
		} 
		
		public virtual void  fatal(System.Object message, System.Exception t)
		{
		} 
		
		public virtual void  info(System.Object message)
		{
		} 
		
		public virtual void  info(System.Object message, System.Exception t)
		{
		} 
		
		/// <summary>
		/// Methods are virtual, so a subclass can turn on selected output.
		/// </summary>
		public virtual bool isDebugEnabled()
		{
			return false;
		} 
		
		public virtual bool isInfoEnabled()
		{
			return false;
		} 
		
		public virtual void  warn(System.Object message)
		{
		} 
		
		public virtual void  warn(System.Object message, System.Exception t)
		{
		} 
		
		public virtual bool isWarnEnabled()
		{
			return false;
		} 
		
		public virtual bool isErrorEnabled()
		{
			return false;
		} 
		
		public virtual bool isFatalEnabled()
		{
			return false;
		}
	}
}
