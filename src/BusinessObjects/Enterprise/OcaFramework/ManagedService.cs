/*
 * Wraps a remote service stub so that calls go through invoke. invoke runs each call under the
 * owning session's read lock and, after a recoverable failure, invalidates and revalidates the
 * stub under the modify lock before retrying. The state moves between INVALID, OK, FAILED,
 * SUSPENDED and DEAD; a new instance starts INVALID, so its first invoke validates it through the
 * session. When a stateful service fails it becomes DEAD and a stateless one SUSPENDED; either way
 * it is removed from the session and the stored cause is rethrown wrapped.
 */
using System;
using System.Reflection;
using System.Collections;
using BusinessObjects.ThirdParty.OMG.CORBA;
using SystemException = BusinessObjects.ThirdParty.OMG.CORBA.SystemException;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Abstraction of remote service within our framework.
	/// </summary>
	internal class ManagedService : IManagedService, IProxyHandler
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(ManagedService).FullName);
		private const int OK = 1;
		private const int INVALID = 2;
		private const int FAILED = 5;
		private const int DEAD = 6;
		private const int SUSPENDED = 7;
		/// <summary>
		/// Default retry cap when the context gives no NUM_OF_RETRIES.
		/// </summary>
		private const int INVOKE_LOOP_INSANITY = 5;
		private ServiceMgr m_mgr;
		private ManagedSession m_session;
		private string m_svc;
		private ServerSpec m_spec;
		private string m_id;
		private System.Object m_stub;
		private IStubHelper m_helper;
		private int m_state;
		private System.Exception m_causeOfDeath;
		public string APS
		{
			get
			{
				return m_spec.APS;
			}
			
		}
		public string Uri
		{
			get
			{
				return m_session.Uri;
			}
			
		}
		public string Token
		{
			get
			{
				return m_session.Token;
			}
			
		}
		public string ID
		{
			get
			{
				return m_id;
			}
			
			// Changing the ID drops the read lock and takes the modify lock, removes the service
			// under its old ID, then re-adds it under the new one; the finally releases whichever
			// lock is held.
			set
			{
				m_session.LockRead();
				try
				{
					if (!m_id.Equals(value))
					{
						m_session.ReleaseLock();
						m_session.LockModify();
						m_session.removeService(this);
						m_id = value;
						m_session.putService(m_spec, this);
					}
				}
				finally
				{
					m_session.ReleaseLock();
				}
			}
			
		}
		public IStubHelper Helper
		{
			get
			{
				return m_helper;
			}
			
		}
		public virtual bool Dead
		{
			get
			{
				m_session.LockRead();
				try
				{
					return m_state == DEAD;
				}
				finally
				{
					m_session.ReleaseLock();
				}
			}
			
		}
		internal ManagedSession Session
		{
			get
			{
				return m_session;
			}
		}
		private bool TESTS_ENABLED;
		
		public ManagedService(ServiceMgr mgr, ManagedSession session, string id, string svc, ServerSpec spec, IStubHelper narrower)
		{
			TESTS_ENABLED = false;
			m_mgr = mgr;
			m_session = session;
			m_svc = svc;
			m_spec = spec;
			m_helper = narrower;
			m_state = INVALID;
			m_id = id;
		}
		
		public virtual string getSvc()
		{
			return m_svc;
		}
		
		public ServerSpec getSvr()
		{
			return m_spec;
		}
		
		/// <summary>
		/// NUM_OF_RETRIES and WAIT_SECONDS_BETWEEN_RETRIES are used only when they hold ints, and
		/// SERVICE_NO_RETRIES stops after one pass when it is boolean true. With the default of 5,
		/// the condition tryCount++ &lt; 5 allows up to six passes, and on the sixth a recoverable
		/// error is rethrown because tryCount is no longer below 5.
		/// </summary>
		public virtual System.Object invoke(MethodInfo method, System.Object[] args, IDictionary context)
		{
			int tryCount = 0;
			bool should_stop;

			int num_retries = INVOKE_LOOP_INSANITY;
			
			if (context["NUM_OF_RETRIES"] != null)
			{
				try
				{
					num_retries = (int) context["NUM_OF_RETRIES"];
				}
				catch (System.Exception nfe)
				{
					// ignored
				}
			}
			m_mgr.pulse();
			System.Object result;
			do
			{
				try
				{
					m_session.LockRead();
					try
					{
						// An expired session ends the call at once as ManagedExpiredException,
						// with no retry.
						m_session.checkValidity();
					}
					catch (OCAFrameworkException e)
					{
						throw new ManagedExpiredException(e);
					}
					// In any other state the call is skipped and the phase below tries to restore
					// the stub.
					if (m_state == OK)
					{
						if (LOG.isDebugEnabled())
						{
							LOG.debug("invoke(): invoking: " + method + ",retries=" + tryCount);
							if (args != null)
							{
								for (int i = 0; i < args.Length; i++)
								{
									System.Object o = args[i];
									LOG.info("invoke(): argument " + i + ":" + o);
								}
							}
						}
						System.Object res;
						res = method.Invoke(m_stub, args);
						result = res; return result;
					}
				}
				catch (System.UnauthorizedAccessException ae)
				{
					LOG.error("invoke(): this should never happen", ae);
				}
				catch (System.ArgumentException ae)
				{
					LOG.error("invoke(): this should never happen", ae);
				}
				catch (System.Reflection.TargetInvocationException tie)
				{
					System.Exception e = tie.GetBaseException();
					// Only recoverable errors within the retry budget mark the service FAILED; any
					// other error is rethrown as the underlying exception.
					if (m_helper.isRecoverable(e) && tryCount < num_retries)
					{
						LOG.warn("invoke(): recoverable Exception", e);
						m_state = FAILED;
					}
					else
					{
						LOG.warn("invoke(): irrecoverable Exception", e);
						throw e;
					}
				}
				finally
				{
					m_session.ReleaseLock();
				}
				
				try
				{
					m_session.LockModify();
					if (m_state == FAILED)
					{
						try
						{
							if (LOG.isInfoEnabled())
							{
								LOG.info("invoke(): Invalidating " + this);
							}
							// invalidate and set state
							invalidate();
							m_state = INVALID;
							
							// This throw is caught just below, which makes a stateful service DEAD
							// and removes it from the session.
							if (m_helper.isStateful())
							{
								throw new OCAFrameworkException.CommunicationErrorException(m_spec.Name, null);
							}
						}
						catch (System.Exception e)
						{
							m_state = getRecoverState();
							m_causeOfDeath = e;
							LOG.fatal("invoke(): the service is dead " + this, e);
							m_session.Remove(this);
						}
					}
					// A service left SUSPENDED by an earlier call also reaches this block, which
					// gives a stateless service another chance.
					if (m_state == INVALID || m_state == SUSPENDED)
					{
						int num_retry_seconds = 0;  // retry instantly by default
						if (context["WAIT_SECONDS_BETWEEN_RETRIES"] != null)
						{
							try
							{
								num_retry_seconds = (int) context["WAIT_SECONDS_BETWEEN_RETRIES"];
							}
							catch (System.Exception nfe)
							{
								// ignored
							}
							if (num_retry_seconds > 0)
							{
								LOG.debug("Waiting " + num_retry_seconds + " seconds before retrying");
								// The sleep happens while the session's modify lock is held.
								System.Threading.Thread.Sleep(num_retry_seconds * 1000);
							}
						}
						
						// now revalidate
						try
						{
							if (LOG.isInfoEnabled())
							{
								LOG.info("invoke(): Validating " + this);
							}
							m_session.validate(this);
							m_state = OK;
						}
						catch (System.Exception e)
						{
							m_state = getRecoverState();
							m_causeOfDeath = e;
							LOG.fatal("invoke(): the service is dead", e);
							m_session.Remove(this);
						}
					}
				}
				finally
				{
					m_session.ReleaseLock();
				}
				should_stop = (context["SERVICE_NO_RETRIES"] != null) && (true.Equals(context["SERVICE_NO_RETRIES"]));
			}
			while (m_state != DEAD && m_state != SUSPENDED && !should_stop && tryCount++ < num_retries);
			
			// A LogonFailoverException cause becomes ManagedExpiredException; any other cause
			// becomes ManagedServiceFatalException.
			if (m_state == DEAD || m_state == SUSPENDED)
			{
				try
				{
					throw m_causeOfDeath;
				}
				catch (OCAFrameworkException.LogonFailoverException lfe)
				{
					throw new ManagedExpiredException(lfe);
				}
				catch (System.Exception e)
				{
					throw new ManagedServiceFatalException(e);
				}
			}
			// Reached when the retries run out, or when SERVICE_NO_RETRIES ends the loop without a
			// DEAD or SUSPENDED state.
			throw new ManagedServiceRetryException();
		}
		
		public override string ToString()
		{
			return "ManagedService(" + m_state + "," + m_svc + ", " + m_spec.Name + ", " + m_session.Cms + ")";
		}
		
		public virtual int getRecoverState()
		{
		    return m_helper.isStateful() ? DEAD : SUSPENDED;
		}
		
		internal virtual void  invalidate()
		{
			// The stub is released through the helper only when TESTS_ENABLED is set; otherwise it
			// is just dropped.
			if (TESTS_ENABLED && (m_stub != null))
				release();
			m_stub = null;
			m_state = INVALID;
		}
		
		internal virtual void  kill(System.Exception cause)
		{
			m_stub = null;
			m_state = DEAD;
			// A null cause is replaced by a CORBA UNKNOWN, so invoke always has an exception to
			// rethrow.
			m_causeOfDeath = (cause == null) ? new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN() : cause;
		}
		
		internal virtual void  suspend(System.Exception cause)
		{
			m_stub = null;
			m_state = SUSPENDED;
			m_causeOfDeath = (cause == null) ? new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN() : cause;
		}
		
		/// <summary>
		/// Holds the modify lock so that the state change and the removal happen together.
		/// </summary>
		public virtual void  terminate(System.Exception e)
		{
			m_session.LockModify();
			try
			{
				kill(e);
				m_session.Remove(this);
			}
			finally
			{
				m_session.ReleaseLock();
			}
		}
		
		/// <summary>
		/// Errors from the helper are swallowed, and the stub is dropped either way.
		/// </summary>
		internal virtual void  release()
		{
			try
			{
				m_helper.release(m_stub);
			}
			catch (System.Exception e)
			{
				// ignored
			}
			m_stub = null;
		}
		
		internal virtual void  setSvc(string svc)
		{
			m_svc = svc;
		}
		
		internal virtual void  setSvr(ServerSpec svr)
		{
			m_spec = svr;
		}
		
		internal virtual void  validate()
		{
			LOG.assertLog(m_state == INVALID, "validate(): must be invald to be validated");
			try
			{
				BusinessObjects.ThirdParty.OMG.CORBA.Object o;
				// The session's URI and token go with the request; a null result becomes
				// ServiceNotFoundException, and a CORBA system error becomes
				// CommunicationErrorException.
				o = m_helper.getService(m_svc, m_spec, Uri, Token);
				if (o == null)
				{
					throw new OCAFrameworkException.ServiceNotFoundException(m_svc, m_spec.Name);
				}
				m_stub = m_helper.narrow(o);
				m_state = OK;
			}
			catch (SystemException se)
			{
				LOG.warn("validate(): failed to narrow object", se);
				throw new OCAFrameworkException.CommunicationErrorException(m_spec.Name, se);
			}
		}
	}
}
