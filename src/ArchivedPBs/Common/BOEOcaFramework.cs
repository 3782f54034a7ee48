/*
 * Caches logon sessions and the managed services opened through them, keyed by APS and uri for
 * sessions and by id, service, server name, group and group mode for services.
 * ManagedSessions.getService finds or creates a ManagedSession with a read-then-write double
 * check, then hands off to ManagedSession.GetService, which finds or creates and validates a
 * ManagedService the same way. Failures invalidate services and drop the session from the session
 * map, and successful revalidation re-registers it. A per-thread flag makes server redirection
 * happen at most once per getService call and is cleared when it ends. pulse drops collected
 * sessions, pings the servers of valid ones and periodically triggers cache management.
 */
using System;
using System.Threading;
using System.Collections;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Holder;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// One logon's APS name, uri and token plus its services, guarded by its own ReaderWriterLock.
	/// That lock lets the same thread re-acquire the writer lock, so methods that hold it may call
	/// invalidate, Remove or redirectServer, which lock again. A thread holding the reader lock
	/// blocks forever if it asks for the writer lock, so every read-then-modify sequence here
	/// releases first.
	/// </summary>
	class ManagedSession
	{
		/// <summary>
		/// Session states. Valid is true only in OK, validate() turns EXPIRED back into OK on the
		/// next use, and LOGGED_OFF makes GetService throw.
		/// </summary>
		const int OK=1; 
		const int INVALID=2;
		const int EXPIRED=3;
		const int LOGGED_OFF=4;

		private ReaderWriterLock m_rwlock;
		private ServiceMgr m_mgr;
		private ManagedSessions m_sessions;
		private int m_state;
		private String m_aps;
		private String m_uri;
		private String m_token;
		/// <summary>
		/// Maps a ServiceKey to a ManagedService. One service may sit under several keys:
		/// newService stores it under both the redirected and the caller's original spec.
		/// </summary>
		private IDictionary m_services;
		/// <summary>
		/// Counter for "NEW_ID" requests, bumped under the writer lock. The first request gets id
		/// "und:0", the next "und:1".
		/// </summary>
		private int m_lastID;

		internal ManagedSession(ServiceMgr mgr,
			ManagedSessions sessions,
			String aps, String uri, String token)
		{
			this.m_mgr=mgr;
			this.m_sessions=sessions;
			this.m_aps=aps;
			this.m_uri=uri;
			this.m_token=token;

			m_state= OK;

			this.m_services=new Hashtable();
				
			m_rwlock = new ReaderWriterLock();

		}

		public String Cms
		{
			get
			{
				return m_aps;
			}
		}
		public String Uri
		{
			get
			{
				return m_uri;
			}
		}
		public String Token
		{
			get
			{
				return m_token;
			}
		}

		public bool Expired
		{
			get
			{
				return m_state == EXPIRED;
			}
		}

		public bool LoggedOff
		{
			get
			{
				return m_state == LOGGED_OFF;
			}
		}

		internal virtual bool Valid
		{
			get
			{
				return m_state == OK;
			}
		}

		/// <summary>
		/// Returns a cached service or creates and validates a new one. Lookups try the read lock
		/// first and re-check under the writer lock before creating.
		/// </summary>
		public ManagedService GetService(String id, String svc,
			ServerSpec spec,
			IHelperFactory helper)
		{
			// Throws LogonFailoverException for a logged-off session and revives an expired one to
			// OK.
			validate();

			// Only "LB_ID" requests redirect here, and only when canRedirectServer allows it.
			if (m_sessions.canRedirectServer(spec)
				&& "LB_ID".Equals(id))
			{
				redirectServer(spec); 
			}
	

			ManagedService service=null;
			String name;
			// "NEW_ID" never reuses a cached service. Each call creates one under a fresh id.
			if ("NEW_ID".Equals(id))
			{
				LockModify();
				try 
				{
					String prefix="und:";
					id=prefix+(m_lastID++);

					return newService(spec, id, svc, helper);
				}
				finally
				{
					ReleaseLock();
				}
			}
			
			name = spec.Name;
			LockRead();
			try 
			{

				service = getService(id, svc, name, spec.Group,spec.GroupMode);
			}
			finally
			{
				ReleaseLock();
			}
			if (service != null)
			{
				return service;
			}
			else
			{
				// Another thread may have created the service between releasing the reader lock
				// and getting the writer lock, so the lookup is repeated before creating.
				LockModify();
				try 
				{
					service = getService(id, svc, name, spec.Group, spec.GroupMode);
					if (service != null)
					{
						return service;
					}
					
					service = newService(spec, id, svc, helper);
				}
				finally
				{
					ReleaseLock();
				}

				LOG.assertNotNull(service, "service");
				
				return service;
			}
		}
		/// <summary>
		/// Checks state under the read lock, then takes the writer lock to reset an expired
		/// session. The reader lock must be released first, or acquiring the writer lock would
		/// block.
		/// </summary>
		private void validate()
		{
			LockRead();
			try 
			{
				if (LoggedOff)
				{
                    // let the application know that the user is logged off
					throw new OCAFrameworkException.LogonFailoverException(m_aps, null);
				}
				if (!Expired)
				{
					return;
				}

			}
			finally
			{
				ReleaseLock();
			}
			LockModify();
			try 
			{
				m_state=OK;
			}
			finally
			{
				ReleaseLock();
			}
			
		}
		/// <summary>
		/// Redirects the spec through the manager and, on success, sets the thread flag so later
		/// redirect checks in this call are skipped. When a non-aps spec fails, it retries under
		/// the writer lock with spec.APS set to this session's APS. If that APS already differs and
		/// the session is OK, it retries directly, otherwise ensureAPS may switch APS first. A
		/// failed retry is logged and rethrown, and an aps-kind failure is only logged.
		/// </summary>
		private void redirectServer(ServerSpec spec)
		{
			try
			{
				// understand the owning APS of this CMS
				m_mgr.redirectServer(spec, m_uri);
				m_sessions.setServerRedirected(true);
			}
			catch(OCAFrameworkException ce)
			{
				if (!"aps".Equals(spec.Kind))
				{
					LockModify();
					try 
					{
						try
						{
							if (!m_aps.Equals(spec.APS) && m_state == OK)
							{
								// the CMS is not owned by the APS of this session and the APS is logged on
								// try with the owning APS in the hope that it won't failover when validating
								spec.APS = m_aps;
								m_mgr.redirectServer(spec, m_uri);
							}
							else
							{
								ensureAPS(spec);
								spec.APS = m_aps;
								m_mgr.redirectServer(spec, m_uri);
							}
							m_sessions.setServerRedirected(true);
						}
						catch(OCAFrameworkException ignore)
						{
							LOG.warn("(redirectServer:316): best effort",ignore);
							throw ignore;
						}
					}
					finally
					{
						ReleaseLock();
					}
				}
				else
				{
					// this will happen only if all the CMSs dies. Ignore since it is best effort.
					LOG.warn("(redirectServer:322): this will happen only if all the CMSes dies. Ignore since it is best effort", ce);
				}
			}

		}
		/// <summary>
		/// Checks whether the session's APS still answers. If not, it invalidates everything on it
		/// and revalidates through validateServer, which may set a new m_aps, uri and token. It
		/// then marks the session OK and re-registers it. When the APS name changed, the service
		/// map is re-pointed to it.
		/// </summary>
		private void ensureAPS(ServerSpec spec)
		{

			// The redirection failed, check whether the APS of this session is alive.
			ServerSpec apsSpec = new ServerSpec(spec.APS, "aps", spec.APS, spec.Cluster);
			if (!m_mgr.isServerValid(apsSpec))
			{
				invalidate(apsSpec);

				// Preserve the current APS hostname before update.
				String oldAPS=m_aps;

				validateServer(apsSpec, m_uri);
				m_state=OK;

				// update the session map
				m_sessions.validate(this);
				if (!oldAPS.Equals(m_aps))
				{
					updateServiceMap();
				}

			}
		
		}
		/// <summary>
		/// Invalidates services on the spec's server and, for an aps-kind spec, also those whose
		/// APS equals spec.APS. It then marks the session INVALID and removes it from the session
		/// map. With kind "aps" and name and APS both "X", services on server X and all services
		/// routed through X are invalidated.
		/// </summary>
		internal virtual void invalidate(ServerSpec spec)
		{
			LockModify();
			try 
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("Invalidating");
				}

				String name=spec.Name;
				String aps=spec.APS;

				IEnumerator iter=m_services.GetEnumerator();

				while (iter.MoveNext())
				{
                    DictionaryEntry entry = (DictionaryEntry)iter.Current;
                    ManagedService service = (ManagedService)entry.Value;
					if (name.Equals(service.getSvr().Name) ||
						("aps".Equals(spec.Kind) && service.APS.Equals(aps)))
					{
						if (LOG.isDebugEnabled())
						{
							LOG.debug("Invalidated "+service);
						}

						service.invalidate();
					}
				}
					
				m_state=INVALID;
				m_sessions.invalidate(spec, this);
			}
			finally
			{
				ReleaseLock();
			}

		}
		/// <summary>
		/// Removes every entry for the service and revalidates it. On failure,
		/// validateStatefulService decides whether the server is really down, which throws. On
		/// success the service is re-added under the key of its current spec.
		/// </summary>
		private void newStatefulService(ManagedService managed)
		{
			LockModify();
			try 
			{		
				Remove(managed);
				try
				{
					managed.validate();
				}
				catch(System.Exception e)
				{
					LOG.warn("(newStatefulService:397): fail to validate server, spec:" + managed.getSvr(), e);
					// verify status and throw a ServerDown exception if the server is down for real.
					validateStatefulService(managed);
				}

				putService(managed);
			}
			finally
			{
				ReleaseLock();
			}
			
		}
		/// <summary>
		/// The status check runs before the writer lock is taken. The entry is removed before
		/// validate and put back afterwards, so its key reflects the spec as it stands then. Any
		/// failure goes to handleConnectionError, which always throws.
		/// </summary>
		private void validateStatefulService(ManagedService managed)
		{
			ServerSpec spec = managed.getSvr();
			// verify the server is indeed running and obtain its current status.
			m_mgr.verifyServerStatus(spec, m_uri);
			LockModify();
			try 
			{		
				try
				{
					removeService(managed);
					managed.validate();
					// status not changed, re-use the managed object.
					this.putService(managed);
				}
				catch(System.Exception suspect)
				{
					this.handleConnectionError(spec, suspect);
				}
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Among services on the failed server's name, stateful ones are killed and dropped from
		/// the map, and stateless non-replaceable ones are suspended but kept. Replaceable
		/// stateless ones are left alone. The server is then invalidated at the manager, and a
		/// CommunicationErrorException is always thrown.
		/// </summary>
		internal void handleConnectionError(ServerSpec spec, System.Exception e)
		{
			LOG.warn("(handleConnectionError:1): validation failed, spec:" + spec, e);
			ArrayList keysToRemove = new ArrayList();
			String name=spec.Name;
			// iterate over a copy of the registered keys
			Set keys = new Set(m_services);
			IEnumerator iter = keys.GetEnumerator();
			while (iter.MoveNext())
			{
				object key = iter.Current;
				ManagedService service= (ManagedService)m_services[key];
                
				// process all services to the same CMS
				if (name.Equals(service.getSvr().Name))
				{
					if (service.Helper.isStateful())
					{
						if (LOG.isDebugEnabled())
						{
							LOG.debug("(handleConnectionError:2):killing " + service);
						}

						service.kill(e);
						keysToRemove.Add(key);
					}
					else if (!service.getSvr().isReplaceable())
					{
						if (LOG.isDebugEnabled())
						{
							LOG.debug("(handleConnectionError:3):suspending " + service);
						}

						service.suspend(e);
					}
				}
			}
			// Keys are removed after enumeration ends, because changing a Hashtable while
			// enumerating it makes the enumerator throw.
			IEnumerator iter4KeysToRemove = keysToRemove.GetEnumerator();
			while(iter4KeysToRemove.MoveNext())
			{
				m_services.Remove(iter4KeysToRemove.Current);
			}
			m_mgr.invalidateServer(spec, Uri);
			throw new OCAFrameworkException.CommunicationErrorException(spec.Name, e);
		}
		/// <summary>
		/// An aps-kind server always takes the stateless path, even when its helper is stateful.
		/// </summary>
		internal virtual void validate(ManagedService managed)
		{
			if ("aps".Equals(managed.getSvr().Kind))
			{
				validateStatelessService(managed);
			}
			else if (managed.Helper.isStateful())
			{
				validateStatefulService(managed);
			}
			else
			{
				// The service is stateless.
				validateStatelessService(managed);
			}
		}
		/// <summary>
		/// Retries validation, escalating on failure. If the session was OK on entry, the first
		/// failure invalidates the service's server and loops. The next failure switches to the APS
		/// spec, invalidates it and loops again. A further failure, or any failure while already on
		/// the APS spec, is rethrown. If the session was not OK on entry, the first failure goes
		/// straight to the APS step.
		/// </summary>
		private void validateStatelessService(ManagedService managed)
		{
			ServerSpec spec = managed.getSvr();
			LockModify();
			try 
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("Validating: "+managed);
				}

				bool fFirstException=m_state == OK;
				bool fAlreadySentToAPS=false;
				while (true)
				{
					try
					{
						// For an aps-kind spec only the INVALID state triggers server
						// revalidation. Other specs are also revalidated when the manager reports
						// their server invalid.
						if(m_state==INVALID || (!"aps".Equals(spec.Kind) 
							&& !m_mgr.isServerValid(spec)))
						{

							String uri=managed.Uri;


							// something is not OK. Either the session is invalid or the server is not valid
							String srvname=spec.Name;
							//update the server spec by the validated server.
							String newSrvName=validateServer(new ServerSpec(spec), uri);
							// A new name for an aps server changes the APS of every service, so
							// the whole map is re-pointed. For other servers, the entry is removed
							// under its old key before spec.Name, which is the service's own spec,
							// is renamed.
							if (!srvname.Equals(newSrvName))
							{
								if ("aps"==spec.Kind)
								{
									updateServiceMap();
								}
								else
								{
									removeService(managed);
									spec.Name=newSrvName;
								}
							}
							// After switching to the APS spec, this restores the service's own
							// spec and repeats the check for it.
							if (spec!=managed.getSvr())
							{
								spec=managed.getSvr();
								continue;

							}
						}
						// The session is revived and re-registered before the service itself is
						// validated.
						if (m_state==INVALID)
						{
							m_state=OK;
							m_sessions.validate(this);
						}

						managed.validate();
						// Re-adds the service under the key of its possibly renamed spec.
						putService(managed);

						break;
					}
					catch(OCAFrameworkException ocae)
					{
						// if this is the first exception with this session then assume
						// this session is invalidated and re-validate the session.
						if (fFirstException)
						{
							invalidate(spec);
							fFirstException=false;
						}
						else
						{
							if ("aps"==spec.Kind || fAlreadySentToAPS)
							{
							   throw ocae;
							}
							
							spec=new ServerSpec(spec.APS, "aps", spec.APS, spec.Cluster);
							invalidate(spec);
							fAlreadySentToAPS=true;
						}
					}
				}
				// end of the while loop
			}
			finally
			{
				ReleaseLock();
			}
		}
		///<summary>
		/// This method will loop through all services in this session and set their APS to the APS of this session.
		/// Services whose server is an APS are re-keyed under the name of the APS of this session.
		/// </summary>
		private void updateServiceMap()
		{
			// Iterates a snapshot of the values, because aps-kind entries are removed and re-added
			// during the loop.
			IEnumerator iter4Svrs = new ArrayList(this.m_services.Values).GetEnumerator();
			while(iter4Svrs.MoveNext())
			{
				ManagedService msvr=(ManagedService)iter4Svrs.Current;
                ServerSpec spec = msvr.getSvr();
                spec.APS = this.m_aps;
                if (spec.Kind.Equals("aps"))
                {
                    removeService(msvr);
                    spec.Name = this.m_aps;
                    putService(msvr);
                }
			}
		}
		/// <summary>
		/// Removes every key that maps to an equal service, since one service can be stored under
		/// several keys.
		/// </summary>
		public void Remove(ManagedService service)
		{
			LockModify();
			try 
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("remove(): removing "+service);
				}

				ArrayList keysToRemove=new ArrayList();
				foreach (ServiceKey key in m_services.Keys)
				{
					ManagedService fromCache = 	(ManagedService)m_services[key];
                    if (!service.Equals(fromCache))
					{
						continue;
					}
					keysToRemove.Add(key);
				}
				
				foreach(ServiceKey key in keysToRemove)
				{
					this.m_services.Remove(key);
				}
			}
			finally 
			{
				ReleaseLock();
			}
		}
		/// <summary>
		/// Cheap read-locked check first, and the lookup is repeated under the writer lock before
		/// removing. Remove(service) nests another writer acquisition, which this lock permits.
		/// </summary>
		public void Remove(String id, String svc, ServerSpec spec)
		{
			String name = spec.Name;
			LockRead();
			try 
			{
				ManagedService service = getService(id, svc, name, spec.Group, spec.GroupMode);
				if (service == null)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}

			LockModify();
			try 
			{
				ManagedService service = getService(id, svc, name, spec.Group, spec.GroupMode);
				if (service != null)
				{
					Remove(service);
				}
			
			}
			finally
			{
				ReleaseLock();
			}
		}
		/// <summary>
		/// For an aps-kind spec, the returned name becomes the session's APS. With a non-empty
		/// token, it logs on again and takes the uri and token that come back. Both m_aps and m_uri
		/// feed Equals, GetHashCode and the session key, so callers re-register the session
		/// afterwards.
		/// </summary>
		private String validateServer(ServerSpec spec, String uri)
		{
			// first validate the server to find out information about it
			String newSrvName = m_mgr.validateServer(spec, uri);

			// If the session server is APS then I assume that this is a default session and
			// the user has logged on with username and pwd. 
			// Thus, I will reconnect.
			if (spec.Kind=="aps")
			{
				// set our new APS
				m_aps = newSrvName;

				// if there is a valid token then re-logon to the new APS.
				if (m_token.Length > 0)
				{
					FailoverLogonService cms=new FailoverLogonService();
				
					StringHolder outUri = new StringHolder(m_uri);
					StringHolder outToken = new StringHolder(m_token);
				
					cms.logonWithToken(m_aps, m_token, outUri, outToken);
				
					if (LOG.isDebugEnabled())
					{
						LOG.debug("Reconnecting: "+this);
					}
					m_uri = outUri.get();
					m_token = outToken.get();
					if (LOG.isDebugEnabled())
					{
						LOG.debug("Reconnected: "+this);
					}

				} // if (m_token.Length > 0)
			} // if (spec.Kind=="aps")
			return newSrvName;
		}
		/// <summary>
		/// All acquisitions wait without a timeout (-1).
		/// </summary>
		public void LockRead()
		{
			m_rwlock.AcquireReaderLock(-1);
		}

		public void LockModify()
		{
			m_rwlock.AcquireWriterLock(-1);
		}

		public void LockUpgrade()
		{
			m_rwlock.UpgradeToWriterLock(-1);

		}

		public void LockDowngrade()
		{
			LockCookie cookie = new LockCookie();
			m_rwlock.DowngradeFromWriterLock(ref cookie);
		}
		/// <summary>
		/// Releases whichever lock the thread holds, one nesting level per call. It throws when the
		/// thread holds none.
		/// </summary>
		public void ReleaseLock()
		{
			if (m_rwlock.IsReaderLockHeld)
			{
				m_rwlock.ReleaseReaderLock();
			}
			else if (m_rwlock.IsWriterLockHeld)
			{
				m_rwlock.ReleaseWriterLock();
			}
			else
			{
				throw new ApplicationException("no lock held");
			}
		}
		
		/// <summary>
		/// Two sessions are equal when APS and uri match, and GetHashCode sums the same two hashes.
		/// Both change when validateServer switches APS.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj)
			{
				return true;
			}

			if (obj is ManagedSession)
			{
				ManagedSession that = (ManagedSession)obj;
				return m_aps.Equals(that.m_aps) && m_uri.Equals(that.m_uri);
			}
			return false;
		}
		public override int GetHashCode()
		{
			return this.m_aps.GetHashCode()+ m_uri.GetHashCode();
		}

		/// <summary>
		/// Two of the key's slots are String.Empty, which keeps service keys apart from the session
		/// keys built in ManagedSessions.
		/// </summary>
		private void putService(ManagedService service)
		{
		    ServiceKey key=new ServiceKey(service.ID, service.getSvc(), service.getSvr().Name ,
		      String.Empty, String.Empty, service.getSvr().Group, service.getSvr().GroupMode);

			m_services[key] = service;
		}
		/// <summary>
		/// Stores the service under a given spec, which newService uses to keep an entry under the
		/// caller's pre-redirect spec.
		/// </summary>
		internal virtual void putService(ServerSpec spec, ManagedService service)
		{
			ServiceKey key=new ServiceKey(service.ID, service.getSvc(), spec.Name ,
				String.Empty, String.Empty, spec.Group, spec.GroupMode);

			m_services[key] = service;
		}
		/// <summary>
		/// The key comes from the service's current spec, so this must run before that spec is
		/// renamed, or the entry is not found. The assert fires only in debug builds.
		/// </summary>
		internal virtual ManagedService removeService(ManagedService service)
		{
			ServiceKey key=new ServiceKey(service.ID, service.getSvc(), service.getSvr().Name ,
				String.Empty, String.Empty, service.getSvr().Group,service.getSvr().GroupMode);

			ManagedService fromCache = (ManagedService)m_services[key];
			System.Diagnostics.Debug.Assert(fromCache != null);
			this.m_services.Remove(key);
			return fromCache;
		}

		private ManagedService getService(String id, String service,
			String server, int group, int groupMode)
		{
			ServiceKey key=new ServiceKey(id, service, server ,  
				String.Empty, String.Empty, group,groupMode);

			return (ManagedService)m_services[key];
		}

		/// <summary>
		/// Copies the spec before redirectServer may change it, and gives the service its own copy
		/// of the result. The service is stored before validation so validateStatelessService can
		/// remove and re-add it. After validation it is also stored under the original spec so
		/// later lookups with the caller's spec hit. On failure every entry is removed.
		/// </summary>
		private ManagedService newService(ServerSpec spec, String id, String svc,
			IHelperFactory helper)
		{
			ServerSpec originalSpec = new ServerSpec(spec);
			// if this session is a default session for CMSs working in clusters then re-direct
			// the server spec before creating a managed service for it.
			if (m_sessions.canRedirectServer(spec))
			{
				redirectServer(spec); 
			}
			ManagedService service = 
				new ManagedService(m_mgr, this, id, svc, new ServerSpec(spec),
				helper.makeHelper());


			this.putService(service);
			try
			{
				validateStatelessService(service);
				putService(originalSpec, service);
			}
			catch(System.Exception ex)
			{
				Remove(service);
				if (ex is OCAFrameworkException)
				{
					LOG.warn("get(): failed to validate new service, svc="+svc
						+",spec="+spec+",aps="+m_aps+",uri="+m_uri,ex);
					throw (OCAFrameworkException)ex;
				}
				else if (ex is SystemException)
				{
					LOG.warn("get(): failed to validate new service, svc="+svc
						+",spec="+spec+",aps="+m_aps+",uri="+m_uri,ex);
					throw (SystemException)ex;
				}
				else if (ex is ApplicationException)
				{
					LOG.warn("get(): failed to validate new service, svc="+svc
						+",spec="+spec+",aps="+m_aps+",uri="+m_uri,ex);
					throw (ApplicationException)ex;
				}
				else
				{
					// should never happen
					LOG.error("get(): should never happen, msg="+ex.Message,ex);

				}
			}
			return service;

		}
		/// <summary>
		/// Read-locked check, then a re-check under the writer lock. A session that is already
		/// expired is left untouched.
		/// </summary>
		internal void Expire()
		{
			LockRead();
			try 
			{
				if (Expired)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}


			LockModify();
			try 
			{
				if (m_state != EXPIRED)
				{
					m_state=EXPIRED;
				}
			}
			finally
			{
				ReleaseLock();
			}
			

		}
		/// <summary>
		/// Same two-step locking as Expire. Once LOGGED_OFF, GetService and checkValidity throw.
		/// </summary>
		internal void Logoff()
		{
			LockRead();
			try 
			{
				if (LoggedOff)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}
			
			LockModify();
			try 
			{
				if (m_state != LOGGED_OFF)
				{
					m_state=LOGGED_OFF;
				}
			}
			finally
			{
				ReleaseLock();
			}
		}
		/// <summary>
		/// Throws for an expired or logged-off session and leaves OK and INVALID sessions alone.
		/// </summary>
		internal virtual void checkValidity()
		{
			if (Expired || LoggedOff)
			{
				throw new OCAFrameworkException.LogonFailoverException(m_aps, null);

			}
		}
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(ManagedSession).FullName);
	}

    /// <summary>
    /// To manage the lifecycle of sessions, we store managed sessions
    /// in a dictionary and wrap them in weak references. Removal takes 
    /// place in ManagedSessions.pulse if a WeakReference indicates
    /// it is no longer reachable.
    /// </summary>
    class ManagedSessions
    {
        private static readonly ILogger LOG = TraceManager.getLogger(typeof (ManagedSessions).FullName);

     
		/// <summary>
		/// One second is 10,000,000 ticks. pulse pings only when more than this has passed since
		/// the last ping.
		/// </summary>
		private static readonly long PING_INTERVAL = TimeSpan.FromSeconds(1).Ticks; 

        /// <summary>
        /// Two seconds, which is 20,000,000 ticks, between cache management runs.
        /// </summary>
        internal static readonly long CACHEMGR_INTERVAL = TimeSpan.FromSeconds(2).Ticks;

		/// <summary>
		/// Per-thread slot holding the redirected flag. A thread that never set it reads false.
		/// </summary>
		private static LocalDataStoreSlot sm_threadLocal = Thread.AllocateDataSlot();
        // every connection maps to an APS and a uri
        private readonly ServiceMgr m_mgr;

        /// <summary>
        /// Maps a session key built from APS and uri to a SessionRef. The weak reference lets a
        /// session be collected when nothing else holds it.
        /// </summary>
        private readonly IDictionary m_sessions;

        /// <summary>
        /// Sessions whose uri is empty are also recorded here.
        /// </summary>
        private readonly Set m_rootSessions;
		private long m_pingTimestamp;
		private long m_cacheTimestamp;
		private readonly ReaderWriterLock m_rwlock;

        // used internally to wrap objects added to the session map
        private class SessionRef : WeakReference
        {
            /// <summary>
            /// Stored so pulse can remove the map entry of a reference whose session was collected.
            /// </summary>
            private readonly ServiceKey m_key;
            public SessionRef(object referent, ServiceKey key) : base(referent)
            {
                m_key = key;
            }

            public virtual ServiceKey Key
            {
                get
                {
                    return m_key;
                }
            }
        }

        /// <summary>
        /// Both timestamps start now, so the first ping and the first cache run wait a full
        /// interval.
        /// </summary>
        internal ManagedSessions(ServiceMgr mgr)
        {
            this.m_mgr = mgr;
			this.m_rwlock = new ReaderWriterLock();
            m_sessions = new Hashtable();
            m_rootSessions = new Set();

			m_pingTimestamp=DateTime.Now.Ticks;
			m_cacheTimestamp=DateTime.Now.Ticks;
        }

        //key, not value!!!
        private ServiceKey createSessionKey(ServerSpec spec, string uri)
        {
            // we don't differentiate a cluster from a CMS
            return new ServiceKey("", "", "", spec.APS, uri, 0, 0);
        }
        
		/// <summary>
		/// Try to obtain the ManagedSession from the key composed from ServerSpec, and uri
		/// </summary>
		/// <param name="id"></param>
		/// <param name="svc"></param>
		/// <param name="spec"></param>
		/// <param name="uri"></param>
		/// <param name="token"></param>
		/// <param name="helper"></param>
		/// <returns>See above.</returns>
        internal ManagedService getService(string id, string svc,
            ServerSpec spec, string uri, string token, IHelperFactory helper)
        {
			// With an empty uri and a replaceable spec, the redirect happens here and the flag
			// stops the session from redirecting again.
			if (uri.Equals("") && spec.isReplaceable())
			{
				m_mgr.redirectServer(spec, "");
				setServerRedirected(true);
			}
			try 
			{
                ManagedSession session;
            
				// find APS/uri in the cache
				ServiceKey key = createSessionKey(spec, uri);

				// Read-locked lookup first. The writer lock is taken only on a miss, and the
				// lookup is repeated under it.
				LockRead();
				try 
				{
					session = getSession(key); 
				}
				finally
				{
					ReleaseLock();
				}
				if (session == null)
				{
					// if not found, lock the cache
					LockModify();
					try 
					{
						session = getSession(key); 
						if (session == null)
						{

							// if still not found, try to validate the server. 
							if (!m_mgr.isServerValid(spec))
							{
								try 
								{
									m_mgr.validateServer(spec, uri);
								}
								catch(OCAFrameworkException e)
								{
									LOG.warn("(get:226): this could be caused by the CMS is down. It will be handled later", e);
								}
							}

							// create a new session and manage it
							session = new ManagedSession(m_mgr, this, spec.APS, uri, token);
							putSession(key, session);
						}
					}
					finally
					{
						ReleaseLock();
					}
				}
				LOG.assertNotNull(session, "session");
				// Runs outside this map's lock. The session uses its own lock.
				return session.GetService(id, svc, spec, helper);
			}
			finally 
			{
				// Clears the thread's flag whether the call succeeds or throws.
				setServerRedirected(false);
			}
        }
		/// <summary>
		/// Allowed only once per call on this thread, only for non-aps specs, and only when the
		/// spec is replaceable or has an empty Name.
		/// </summary>
		internal bool canRedirectServer(ServerSpec spec)
		{
			return !isServerRedirected() && !"aps".Equals(spec.Kind) && 
				(spec.isReplaceable() || "".Equals(spec.Name));
		}

		internal virtual void setServerRedirected(bool redirected)
		{
			Thread.SetData(sm_threadLocal, redirected);
		}

		internal virtual bool isServerRedirected()
		{
			object tmp = Thread.GetData(sm_threadLocal);
			return tmp != null ? (bool) tmp : false;
		}
		/// <summary>
		/// Looks the session up under the read lock and expires it outside the lock. A missing
		/// session is a no-op.
		/// </summary>
		internal void expireSession(string uri, ServerSpec spec)
		{
			ServiceKey key = createSessionKey(spec, uri);

			LockRead();
            
			ManagedSession session;
            try 
			{
				session = getSession(key); 
				if (session == null)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}


			session.Expire();

		}

		/// <summary>
		/// Same lookup as expireSession, then the session is logged off. A missing session is a
		/// no-op.
		/// </summary>
		internal void logoffSession(string uri, ServerSpec spec)
		{
			ServiceKey key = createSessionKey(spec, uri);

			LockRead();
            
			ManagedSession session;
            try 
			{
				session = getSession(key); 
				if (session == null)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}


			session.Logoff();
		}
		/// <summary>
		/// Same lookup, then the service is removed inside the session. A missing session is a
		/// no-op.
		/// </summary>
		internal virtual void remove(string id, string svc, ServerSpec spec, string uri)
		{
			ServiceKey key = createSessionKey(spec, uri);

			LockRead();
            
			ManagedSession session;
			try 
			{
				session = getSession(key); 
				if (session == null)
				{
					return;
				}
			}
			finally
			{
				ReleaseLock();
			}


			session.Remove(id, svc, spec);
		}
        /// <summary>
        /// Invalidates a copy of the spec at the manager before locking, then unregisters the
        /// session. The session object stays usable, and validate(session) puts it back.
        /// </summary>
        internal void invalidate(ServerSpec svr, ManagedSession session)
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("Invalidating");
            }

            ServerSpec tmpSvr = new ServerSpec(svr);
            m_mgr.invalidateServer(tmpSvr, session.Uri);

            LockModify();
            try 
			{
				ServiceKey key = new ServiceKey(session);
				m_sessions.Remove(key);
				if (session.Uri.Length == 0)
				{
					m_rootSessions.Remove(session);
				}
			}
			finally
			{
				ReleaseLock();
			}
        }
        /// <summary>
        /// Re-registers under a key built from the session's current APS and uri, which can differ
        /// from the key it was removed under.
        /// </summary>
        internal void validate(ManagedSession session)
        {
            LockModify();
            try 
			{
				putSession(new ServiceKey(session), session);
			}
			finally
			{
				ReleaseLock();
			}
        }
		/// <summary>
		/// Removes unreachable sessions, pings the servers of valid sessions and manages the cache periodically
		/// </summary>
		internal virtual void pulse()
		{
			// Collects the keys of collected sessions while enumerating, then removes them after
			// the loop ends.
			ArrayList references;
			try 
			{
				LockModify();
				references 
                    = new ArrayList(m_sessions.Count);
                
                foreach (DictionaryEntry entry in m_sessions)
				{
					SessionRef reference = (SessionRef) entry.Value;
					if (!reference.IsAlive)
					{
						references.Add(reference.Key);
					}
				}


                if (references.Count > 0)
                {
                    foreach (ServiceKey key in references)
                        m_sessions.Remove(key);
                }
			}
			finally
			{
				ReleaseLock();
			}

			// do pinging outside the lock so that LockModify can still happen during ping
			bool fPing=false;
			bool fManageCache=false;
			// lock(this) lets only one thread claim each interval. Example: last ping at T and now
			// T+1.5 s means ping, with the timestamp set to now. If cache management also last ran
			// at T, it waits, since more than 2 s is needed.
			lock(this)
			{				
				long now=DateTime.Now.Ticks;
				// if the time since m_pingTimestamp exceeds PING_INTERVAL,
				// update the timestamp and force this method to ping.
				if(now>m_pingTimestamp+PING_INTERVAL)
				{
					fPing=true;
					m_pingTimestamp=now;
				}
				if(now>m_cacheTimestamp+CACHEMGR_INTERVAL)
				{
					fManageCache=true;
					m_cacheTimestamp=now;
				}
			}
			if (fPing)
			{
				LockRead();
				try 
				{
					if (LOG.isDebugEnabled())
					{
						LOG.debug("Pinging");
					}

					Hashtable serverMap = new Hashtable();
					// Iterates a copy of the map.
					foreach (DictionaryEntry entry in new Hashtable(m_sessions))
					{
						SessionRef reference = (SessionRef)entry.Value;

						LOG.assertLog(reference.IsAlive, "object must be alive");
					
						// A session can be collected after the first phase, so Target may be null
						// and is skipped.
						ManagedSession session = (ManagedSession) reference.Target;
						if (session == null || !session.Valid)
						{
							continue;
						}

						string key = session.Cms;
						ArrayList list = (ArrayList) serverMap[key];
						// An entry is created even for sessions with an empty uri, so such a CMS
						// may be pinged with an empty array.
						if (list == null)
						{
							list = new ArrayList();
							serverMap[key] = list;
						}
						string uri = session.Uri;
						if (uri.Length > 0
							&& !uri.Equals("osca:iiop://;BYPASSSEC=true")
                            && !uri.Equals("osca:iiop://;S2SDSCVRY=true"))
						{
							// Keeps the text after the last '=': "x=abc" gives "abc". Without an
							// '=', LastIndexOf returns -1 and the whole uri is kept.
							int index = uri.LastIndexOf('=');
							uri = uri.Substring(index+1);
							list.Add(uri);
							if (LOG.isDebugEnabled())
							{
								LOG.debug("(pulse:390): id=" + uri);
							}
						}
					}

					foreach(DictionaryEntry entry2 in serverMap)
					{
						string cms=(string)entry2.Key;
						ArrayList list=(ArrayList)entry2.Value;

						m_mgr.ping(cms, (string[])list.ToArray(typeof(string)));


					} 
				}
				finally
				{
					ReleaseLock();

				}
				if (LOG.isDebugEnabled())
				{
					LOG.debug("(pulse:408): done");
				}
			}
			if (fManageCache)
			{
				// Runs after all locks are released.
				m_mgr.manageCache();
			}
		}

        internal void LockRead()
        {
            m_rwlock.AcquireReaderLock(-1);
        }

        internal void LockModify()
        {
            m_rwlock.AcquireWriterLock(-1);
        }

        internal void ReleaseLock()
        {
            if (m_rwlock.IsReaderLockHeld)
            {
                m_rwlock.ReleaseReaderLock();
            }
            else if (m_rwlock.IsWriterLockHeld)
            {
                m_rwlock.ReleaseWriterLock();
            }
            else
            {
                throw new ApplicationException("no lock held");
            }
        }


        /// <summary>
        /// Returns null for a missing or collected session. Target can still become null after
        /// IsAlive is checked, and callers treat null as absent.
        /// </summary>
        private ManagedSession getSession(ServiceKey key)
        {
            ManagedSession session = null;
            SessionRef reference = (SessionRef)m_sessions[key];
            if (reference != null && reference.IsAlive)
            {
                session = (ManagedSession)reference.Target;
            }
            return session;
        }

       
        /// <summary>
        /// Replaces any existing reference for the key. A root session that Add reports as already
        /// present is removed and added again.
        /// </summary>
        private void putSession(ServiceKey key, ManagedSession session)
        {
            m_sessions[key] = new SessionRef(session, key);
            if (session.Uri.Length == 0)
            {
                bool added = m_rootSessions.Add(session);
                if (!added)
                {
                    // bump up root session 
                    m_rootSessions.Remove(session); 
                    m_rootSessions.Add(session);
                }
            }
        }

    }
}
