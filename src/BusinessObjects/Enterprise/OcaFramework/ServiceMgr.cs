/*
 * ServiceMgr builds a CORBA ORB from the system properties, sets up SSL when the parsed OCI
 * parameters ask for it, and then hands out service stubs for servers described by a ServerSpec.
 * It asks each server's OSCAFactory for its regular and admin service names on first use and
 * caches them, sorted, per spec name in two hashtables guarded by one ReaderWriterLock. Server
 * lookup, validation, pinging and cache upkeep go to a ServerController; session-bound services go
 * to ManagedSessions. ServiceMgrFactory creates the instance lazily in a fixed order: construct,
 * set the bootstrap directory and directory, then initialize, which may start a background cleanup
 * thread. ServiceNames holds the service name strings.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.Enterprise.OcaFramework.ImplServ;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework
{
	#region class ServiceMgr
	/// <summary>
	/// This is the single instance class used by OCAFramework layer to get service and talk with CMS.
	/// </summary>
	class ServiceMgr : IServiceMgr
	{
		/// <summary>
		/// Number of rebuild-and-retry rounds getUnmanagedService makes after a TRANSIENT failure;
		/// with 2, newService is attempted at most three times in all for one call.
		/// </summary>
		private const int UNMANAGED_SERVICE_INSANITY_LOOPS = 2;
		/// <summary>
		/// Fallback interval handed to ActiveScanner when the interval property is absent or not a
		/// number.
		/// </summary>
		private const int DEFAULT_CLEANUP_INTERVAL = 240000;

		/// <summary>
		/// Property key for lowest-level ORB request timeout policy.
		/// </summary>
		public const String REQUEST_TIME_OUT_KEY = "businessobjects.enterprise.orb.request_timeout";

		private static readonly ILogger LOG = TraceManager.getLogger(typeof(ServiceMgr).FullName);

		/// <summary>
		/// Static, so every instance shares it; each construction replaces it, and the shutdown
		/// handler destroys and nulls it.
		/// </summary>
		private static ORB m_orb; /*ORB singletion*/
		/// <summary>
		/// Maps spec.Name to the sorted String[] of regular service names; kept sorted so
		/// checkService can binary search it. Read and written only while m_rwlock is held.
		/// </summary>
		private IDictionary m_serviceMap;
		/// <summary>
		/// Maps spec.Name to the sorted String[] of read-only admin service names reported by the
		/// server's OCAAdministrator; no entry is stored for servers without that service.
		/// </summary>
		private IDictionary m_adminServiceMap;
		private ManagedSessions m_managed;
		/// <summary>
		/// Guards both service maps; ReleaseLock frees whichever mode the current thread holds.
		/// </summary>
		private ReaderWriterLock m_rwlock;
		/// <summary>
		/// Object that writeReplace hands out in place of this manager.
		/// </summary>
		private System.Object m_serializable;
		private ServerController m_controller;
		private OCIParameters m_ociParams;
		
		public ORB ORB
		{
			get
			{
				return m_orb;
			}
		}

		/// <summary>
		/// Stays -1 unless the request timeout property is set; setTimeoutPolicy acts only when the
		/// value is above zero.
		/// </summary>
		private int m_requestTimeout = -1;
		
		internal ServiceMgr()
		{
			LOG.debug("enter: ServiceMgr()");

			// One handler serves both events; because it nulls m_orb after destroying it,
			// whichever event fires second does nothing.
			EventHandler localFunc = new EventHandler(CurrentDomain_ShutdownHandler);
			AppDomain.CurrentDomain.DomainUnload += localFunc;
			AppDomain.CurrentDomain.ProcessExit += localFunc;

			// ORB-specific keys are written into this collection built from the system properties
			// before it is passed to the ORB and OCIParameters.
			NameValueCollection m_props = new NameValueCollection(SystemHelper.getProperties());
			m_props["BusinessObjects.ThirdParty.OMG.CORBA.ORBClass"] = "BusinessObjects.thirdparty.com.belralin.CORBA.ORB";
			m_props["BusinessObjects.ThirdParty.OMG.CORBA.ORBSingletonClass"] = "BusinessObjects.thirdparty.com.belralin.CORBA.ORBSingleton";
			m_props["belralin.iiop.numeric"] = "true";
			// The new thread-model key wins over the old one. If neither is set, or the value
			// equals the threaded constant ignoring case, the threaded model is used with an
			// optional pool size; any other value selects blocking.
			string orbThreadModel = m_props[IServiceMgr_Fields.ORB_THREADMODEL] ?? m_props[IServiceMgr_Fields.OLD_ORB_THREADMODEL]; 
			if ((orbThreadModel == null) || orbThreadModel.ToUpper() == IServiceMgr_Fields.ORB_THREADMODEL_THREADED.ToUpper())
			{
				m_props["belralin.orb.conc_model"] = "threaded";
				String poolsize = m_props.Get(IServiceMgr_Fields.ORB_THREAD_POOL_SIZE);
				if (poolsize != null)
				{
					m_props["belralin.orb.thread_pool"] = poolsize;
				}
			}
			else
			{
				m_props["belralin.orb.conc_model"] = "blocking";
			}
			m_props["belralin.orb.oa.conc_model"] = "thread_per_request";
			m_props["belralin.orb.default_wcs"] = "ISO/IEC 10646-1";
			// The new port key wins over the old one; with neither set, no port is configured and
			// the ORB keeps its default.
			if (m_props[IServiceMgr_Fields.ORB_PORT] != null)
			{
				m_props["belralin.iiop.port"] = m_props[IServiceMgr_Fields.ORB_PORT];
			}
			else if (m_props.Get(IServiceMgr_Fields.OLD_ORB_PORT) != null)
			{
				m_props["belralin.iiop.port"] = m_props.Get(IServiceMgr_Fields.OLD_ORB_PORT);
			}
			if (m_props.Get(REQUEST_TIME_OUT_KEY) != null)
			{
				// Parsed outside the try below, so a non-numeric value makes the constructor throw
				// before the ORB is created.
				m_requestTimeout = Int32.Parse(m_props.Get(REQUEST_TIME_OUT_KEY));
			}

			String[] args = new String[0];

			try
			{
				// Both OCIParameters and the ORB read the same property set; a failure in either
				// is logged as fatal and rethrown as SystemException carrying only the message.
				m_ociParams = new OCIParameters(m_props);
				m_orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init(args,m_props);
			}
			catch (System.Exception t)
			{
				LOG.fatal("Failed to initiaize ORB, program terminates! This is most likely caused by the class path or class loader problem.", t);
				throw new System.SystemException(t.Message);
			}

			// SSL is set up only after the ORB exists because it is configured on that ORB.
			// ApplicationException passes through unchanged; anything else is wrapped.
			if (m_ociParams.SSLClient || m_ociParams.SSLServer)
			{
				try
				{
					SSLConfig ssl = new SSLConfig();
					ssl.initializeSSL(m_orb, m_ociParams, args);
				}
				catch (ApplicationException ae)
				{
					LOG.fatal("(ServiceMgr:458): failed to initialize SSL. Error occured", ae);
					throw ae;
				}
				catch (System.Exception t)
				{
					LOG.fatal("(ServiceMgr:455): failed to initialize SSL", t);
					throw new System.SystemException(t.Message);
				}
			}

			// The maps, lock and helpers are created only after ORB and SSL setup succeed;
			// ManagedSessions and ServerController both receive this manager.
			m_serviceMap = new Hashtable();
			m_adminServiceMap = new Hashtable();
			m_managed = new ManagedSessions(this);
			m_rwlock = new ReaderWriterLock();
			// The controller must exist before the serializable wrapper, which is built from its
			// CmsCache.
			m_controller = new ServerController(this);

			// assign serializable wrapper at the last moment
			m_serializable = new SerializableServiceMgr(m_controller.CmsCache);

			LOG.debug("exit: ServiceMgr()");
		}


		#region IServiceMgr Members
		/// <summary>
		/// Write-only; forwarded to the controller. ServiceMgrFactory sets it before initialize is
		/// called.
		/// </summary>
		public virtual IDirectory BootstrapDirectory
		{
			set
			{
				m_controller.BootstrapDirectory = value;
			}
		}

		public virtual IDirectory Directory
		{
			set
			{
				m_controller.Directory = value;
			}
		}

		public virtual String SSLCommandLineOptions
		{
			get
			{
				return m_ociParams.CommandLineOptions;
			}
		}

		/// <summary>
		/// Starts the session cleanup thread unless the aggressive cleanup property is "off" in any
		/// case; when the property is absent, cleanup is on. Only a FormatException falls back to
		/// the default interval; an out-of-range number escapes as OverflowException.
		/// </summary>
		internal virtual void initialize()
		{
			NameValueCollection props = new NameValueCollection(SystemHelper.getProperties());
			String cleanup = (props["businessobjects.aggressive_cleanup"] ?? "on").ToUpper();
			if (!cleanup.Equals("off".ToUpper()))
			{
				int interval;
				try
				{
					interval = Int32.Parse(props["businessobjects.aggressive_cleanup_interval"] ??
						Convert.ToString(DEFAULT_CLEANUP_INTERVAL));
				}
				catch (FormatException)
				{
					interval = DEFAULT_CLEANUP_INTERVAL;
				}

				Thread cleanupThread;
				// If creating or starting the thread is refused with a SecurityException, cleanup
				// is skipped and initialize still returns normally.
				try
				{
					cleanupThread = new Thread(new ThreadStart(new ActiveScanner(this, interval).Run));
					cleanupThread.Name = "Sessions Clean up";
					// Background, so the scanner does not keep the process alive.
					cleanupThread.IsBackground = true;
					cleanupThread.Start();
				}
				catch (System.Security.SecurityException)
				{
				}
			}
		}

		public virtual void flushServer(ServerSpec spec)
		{
			m_controller.flushServer(spec);
		}

		public IManagedService getManagedService(String id, String svc, ServerSpec spec,
			String uri, String token, IHelperFactory narrower)
		{
			return m_managed.getService(id, svc, spec, uri, token, narrower);
		}

		public virtual void removeManagedService(String id, String svc, ServerSpec spec, String uri)
		{
			m_managed.remove(id, svc, spec, uri);
		}

		/// <summary>
		/// The controller supplies the factory IOR as a string; the ORB turns it into an object
		/// reference, which is then narrowed to OSCAFactory.
		/// </summary>
		public OSCAFactory getOSCAFactory(String uri, ServerSpec spec)
		{
			String ior = getOSCAFactoryIOR(spec, uri);
			return OSCAFactoryHelper.narrow(m_orb.string_to_object(ior));
		}

		public String getOSCAFactoryIOR(ServerSpec spec, String uri)
		{
			if (LOG.isDebugEnabled())
			{
				LOG.debug("getOSCAFactoryIOR(): spec=" + spec + ",uri=" + uri);
			}
			return m_controller.getOSCAFactoryIOR(spec, uri);
		}

		/// <summary>
		/// Returns regular names followed by admin names, each part sorted on its own, so the whole
		/// array is not sorted. Example: regular {"Batch","InfoStore"} and admin {"APSAdmin"} give
		/// {"Batch","InfoStore","APSAdmin"}; with adminOnly only {"APSAdmin"}. A server without
		/// OCAAdministrator contributes no admin names.
		/// </summary>
		public String[] getServiceNames(ServerSpec spec, String uri, bool adminOnly)
		{
			// regular services
			if (!adminOnly)
			{
				// The ensure calls come before LockRead because they take the writer lock
				// themselves, which cannot be done while this thread holds a reader lock.
				ensureServiceInfo(spec, uri);
			}

			// read only admin services
			ensureAdminServiceInfo(spec, uri);

			try
			{
				LockRead();
				String[] regularServices = new String[0];
				if (!adminOnly)
				{
					regularServices = (String[])m_serviceMap[spec.Name];
					LOG.assertNotNull(regularServices, "regular");
				}
				String[] adminServices = (String[])m_adminServiceMap[spec.Name] ?? new String[0];
				LOG.assertNotNull(adminServices, "admin");
				String[] result = new String[regularServices.Length + adminServices.Length];
				Array.Copy(regularServices, 0, result, 0, regularServices.Length);
				Array.Copy(adminServices, 0, result, regularServices.Length, adminServices.Length);
				return result;
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// The session argument is the uri for "aps" servers and empty otherwise. Returns null,
		/// with a warning, when the service is not listed or no factory is found. A
		/// connection_failure invalidates the server and throws; a TRANSIENT error triggers the
		/// rebuild-and-retry rounds below.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object getUnmanagedService(String svc, ServerSpec spec, String uri)
		{
			if (LOG.isDebugEnabled())
			{
				LOG.debug("getUnmanagedService(): svc=" + svc + ",spec=" + spec + ",uri=" + uri);
			}

			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = null;

			OSCAFactory fty = null;
			String session = null;
			if (spec.Kind.Equals("aps"))
			{
				session = uri;
			}
			else
			{
				session = "";
			}
			try
			{
				fty = getOSCAFactory(uri, spec);
				if (checkService(svc, spec, uri))
				{
					if (fty != null)
					{
						obj = fty.newService(svc, session);
					}
				}
				else
				{
					LOG.warn("getUnmanagedService(): service not found, svc=" + svc + ",spec=" + spec + ",session=" + session);
				}
				if (obj == null)
				{
					LOG.warn("getUnmanagedService(): stub is null!, svc=" + svc + ",spec=" + spec + ",uri=" + uri);
				}
				return obj;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure cf)
			{
				LOG.warn("getUnmanagedService(): svc=" + svc + ",spec=" + spec + ",uri=" + uri, cf);
				invalidateServer(spec, uri);
				throw new OCAFrameworkException.ServiceConnectionException(svc, spec.Name, spec.APS, uri, cf);
			}
			catch (TRANSIENT te)
			{
				LOG.warn("getUnmanagedService(): svc=" + svc + ",spec=" + spec + ",uri=" + uri, te);
				// Each round holds the writer lock while it refreshes server data: for "aps" it
				// re-bootstraps the CMS when the cluster is the bootstrap marker and otherwise
				// rebuilds its CMS info, and for other kinds it invalidates and revalidates. The
				// factory is then fetched again and newService is retried outside the lock.
				for (int i = 0; i < UNMANAGED_SERVICE_INSANITY_LOOPS; ++i)
				{
					// A fresh copy of spec each round is what validateServer receives; spec itself
					// is still used for the factory lookup.
					ServerSpec refined = new ServerSpec(spec);
					try
					{
						LockModify();
						if ("aps" == spec.Kind)
						{
							if ("@____BOOTSTRAPCLUSTER" == spec.Cluster)
							{
								m_controller.bootstrapCms(spec.APS);
							}
							else
							{
								m_controller.buildCmsInfo(spec, uri);
							}
						}
						else
						{
							invalidateServer(spec, uri);
							validateServer(refined, uri);
						}
						fty = getOSCAFactory(uri, spec);
					}
					finally
					{
						ReleaseLock();
					}
					LOG.assertNotNull(fty, "factory");
					try
					{
						return fty.newService(svc, session);
					}
					catch (BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure cf)
					{
						// A connection failure during a retry ends the loop at once; only another
						// TRANSIENT lets the next round run.
						LOG.warn("getUnmanagedService(): svc=" + svc + ",spec=" + spec + ",uri=" + uri, cf);
						invalidateServer(spec, uri);
						throw new OCAFrameworkException.ServiceConnectionException(svc, spec.Name, spec.APS, uri, cf);
					}
					catch (TRANSIENT e)
					{
						LOG.warn("getUnmanagedService(): svc=" + svc + ",spec=" + spec + ",uri=" + uri, e);
					}
				}
				// All rounds failed with TRANSIENT; the exception thrown carries the first
				// TRANSIENT, not the last.
				invalidateServer(spec, uri);
				throw new OCAFrameworkException.ServiceConnectionException(svc, spec.Name, spec.APS, uri, te);
			}
		}

		/// <summary>
		/// When m_requestTimeout is above zero, returns a reference with the ORB's timeout policy
		/// added as an override, carrying the value as an unsigned long; otherwise returns the
		/// argument unchanged. On PolicyError the original reference is returned.
		/// </summary>
		internal virtual BusinessObjects.ThirdParty.OMG.CORBA.Object setTimeoutPolicy(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed)
		{
			if (m_requestTimeout > 0)
			{
				Any any = m_orb.create_any();
				any.insert_ulong(m_requestTimeout);
				Policy[] policyList = new Policy[1];
				try
				{
					policyList[0] = m_orb.create_policy(BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.TIMEOUT_POLICY_ID, any);
					object_Renamed = object_Renamed._set_policy_override(policyList, SetOverrideType.ADD_OVERRIDE);
				}
				catch (PolicyError pe)
				{
					LOG.warn("(setTimeoutPolicy:716): unlikely to happen", pe);
				}
			}
			return object_Renamed;
		}

		public virtual void expireSession(String uri, ServerSpec spec)
		{
			m_managed.expireSession(uri, spec);
		}


		public virtual void logoffSession(String uri, ServerSpec spec)
		{
			m_managed.logoffSession(uri, spec);
		}

		public virtual String[] getClusterMembers(ServerSpec spec)
		{
			return m_controller.getClusterMembers(spec);
		}

		public virtual int getServerCount(ServerSpec spec, bool validOnly)
		{
			return m_controller.getServerCount(spec, validOnly);
		}
		#endregion

		#region methods to solve other imports
		/// <summary>
		/// Internal entry points used by the helper classes; most of them forward to the controller
		/// or ManagedSessions.
		/// </summary>
		internal void merge(Set servers)
		{
			m_controller.merge(servers);
		}

		internal void invalidateServer(ServerSpec spec, String uri)
		{
			m_controller.invalidateServer(spec, uri);
		}
		
		internal void LockRead()
		{
			m_rwlock.AcquireReaderLock(Timeout.Infinite);
		}

		internal void LockModify()
		{
			m_rwlock.AcquireWriterLock(Timeout.Infinite);
		}

		/// <summary>
		/// Checks the reader lock first, then the writer lock; throws when the calling thread holds
		/// neither, so each call must match one LockRead or LockModify.
		/// </summary>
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

		internal void ping(String cms, String[] sessionIDs)
		{
			m_controller.ping(cms, sessionIDs);
		}

		internal void manageCache()
		{
			m_controller.manageCache();
		}

		internal bool isServerValid(ServerSpec spec)
		{
			return m_controller.isServerValid(spec);
		}

		internal void redirectServer(ServerSpec spec, String uri)
		{
			m_controller.redirectServer(spec, uri);
		}

		internal void pulse()
		{
			m_managed.pulse();
		}

		internal String validateServer(ServerSpec spec, String uri)
		{
			return m_controller.validateServer(spec, uri);
		}

		/// <summary>
		/// Fails at once when the controller already marks the server as failed. Otherwise it
		/// probes the factory with _non_existent under the request timeout; any exception counts as
		/// down. When the server is down, it is invalidated only if not already failed, and
		/// CommunicationErrorException is thrown.
		/// </summary>
		internal virtual void verifyServerStatus(ServerSpec spec, String uri)
		{
			if (m_controller.isServerFailed(spec))
			{
				throw new OCAFrameworkException.CommunicationErrorException(spec.Name, null);
			}

			String ior = getOSCAFactoryIOR(spec, uri);
			BusinessObjects.ThirdParty.OMG.CORBA.Object orbobj = m_orb.string_to_object(ior);
			orbobj = setTimeoutPolicy(orbobj);
			bool disconnected = false;
			try
			{
				disconnected = orbobj._non_existent();
			}
			catch (System.Exception e)
			{
				disconnected = true;
				if (LOG.isInfoEnabled())
				{
					LOG.info("(verifyServerStatus:873) server properly down, spec:" + spec, e);
				}
			}
			if (disconnected)
			{
				if (!m_controller.isServerFailed(spec))
				{
					invalidateServer(spec, uri);
				}
				throw new OCAFrameworkException.CommunicationErrorException(spec.Name, null);
			}
		}
		#endregion

		/// <summary>
		/// Works because ensureServiceInfo stores arrays sorted with the same default comparer that
		/// BinarySearch uses; a non-negative index means the name is present.
		/// </summary>
		private bool checkService(String svc, ServerSpec spec, String uri)
		{
			ensureServiceInfo(spec, uri);
			String[] services;
			try
			{
				LockRead();
				services = (String[])m_serviceMap[spec.Name];
			}
			finally
			{
				ReleaseLock();
			}
			return Array.BinarySearch(services, svc) >= 0;
		}

		/// <summary>
		/// Double-checked fill: a reader-lock lookup first, then, if the entry is missing and the
		/// server lists OCAAdministrator, a second lookup under the writer lock before fetching, so
		/// concurrent callers fetch only once. If OCAAdministrator is absent nothing is stored and
		/// the whole check repeats on every call.
		/// </summary>
		private void ensureAdminServiceInfo(ServerSpec spec, String uri)
		{
			String[] adminServices = null;
			try
			{
				LockRead();
				adminServices = (String[])m_adminServiceMap[spec.Name];
			}
			finally
			{
				ReleaseLock();
			}

			if (adminServices == null)
			{
				// Fetched before the writer lock is taken; checkService below also takes and
				// releases its own locks, so both must run first.
				OSCAFactory fty = getOSCAFactory(uri, spec);

				if (checkService("OCAAdministrator", spec, uri)) // has read-only admin services
				{
					try
					{
						LockModify();
						adminServices = (String[])m_adminServiceMap[spec.Name];
						if (adminServices == null)
						{
							// acquire a stub to the management service...
							// read only admin service does not need to open a session.
							String session = String.Empty;
							// The uri is used as the session for "aps" servers and for servers of
							// empty kind whose name ends in ".aps"; every other server gets an
							// empty session.
							if (spec.Kind == "aps")
							{
								session = uri;
							}
							else
							{
								if (spec.Kind == "")
								{
									String host = spec.Name;
									if (host.EndsWith(".aps"))
										session = uri;
									else
										session = "";
								}
								else
									session = "";
							}
							BusinessObjects.ThirdParty.OMG.CORBA.Object nobj = fty.newService("OCAAdministrator", session);
							LOG.assertNotNull(nobj, "obj");
							OCAAdministrator admin = BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAAdministratorHelper.narrow(nobj);
							LOG.assertNotNull(admin, "admin");
							// and get the list of Read Only services...
							adminServices = admin.getServices();
							Array.Sort(adminServices);
							m_adminServiceMap[spec.Name] = adminServices;
						}
					}
					catch (BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure cf)
					{
						throw new OCAFrameworkException.ServiceConnectionException("OCAAdministrator", spec.Name, spec.APS, uri, cf);
					}
					catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse cse)
					{
						throw new OCAFrameworkException.ServerErrorException(spec.Name, cse);
					}
					finally
					{
						ReleaseLock();
					}
				}
			}
		}

		/// <summary>
		/// Same double-checked pattern as the admin list: the names returned by the factory are
		/// sorted before being stored, and a connection_failure becomes a ServiceListingException,
		/// with the writer lock released either way.
		/// </summary>
		private void ensureServiceInfo(ServerSpec spec, String uri)
		{
			String[] services = null;
			try
			{
				LockRead();
				services = (String[])m_serviceMap[spec.Name];
			}
			finally
			{
				ReleaseLock();
			}

			if (services == null)
			{
				OSCAFactory fty = getOSCAFactory(uri, spec);
				try
				{
					LockModify();
					services = (String[])m_serviceMap[spec.Name];
					if (services == null)
					{
						// get regular services...
						services = fty.getServices();
						Array.Sort(services);
						m_serviceMap[spec.Name] = services;
					}
				}
				catch (BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure cf)
				{
					throw new OCAFrameworkException.ServiceListingException(spec.Name, spec.APS, uri, cf);
				}
				finally
				{
					ReleaseLock();
				}
			}
		}

		/// <summary>
		/// Runs on domain unload or process exit and tears down the shared ORB if one is still
		/// alive.
		/// </summary>
		private void CurrentDomain_ShutdownHandler(System.Object source, EventArgs e)
		{
			if (m_orb != null)
			{
				m_orb.destroy();
				m_orb = null;
			}
		}

		#region Serializable support methods
		/// <summary>
		/// Substitutes the SerializableServiceMgr built in the constructor for this instance.
		/// </summary>
		public object writeReplace()
		{
			return m_serializable;
		}
		#endregion
	}
	#endregion

	#region class ServiceMgrFactory

	/// <summary>
	/// This class serves as factory to get a singleton instance of <see cref="IServiceMgr"/>.
	/// </summary>
	public class ServiceMgrFactory
	{
		private static IServiceMgr singleton = null;
		
		#region Singleton
		/// <summary>
		/// Gets the IServiceMgr singleton
		/// </summary>
		internal static IServiceMgr ServiceMgr
		{
			// All setup runs inside the lock, so concurrent first callers wait and all receive the
			// same fully initialized instance.
			get
			{
				lock (typeof(ServiceMgrFactory))
				{
					if (singleton == null)
					{
						singleton = new ServiceMgr();
						singleton.BootstrapDirectory = new RawSocketDirectory();
						singleton.Directory = new RawAPSDirectory();
						((ServiceMgr)singleton).initialize();
					}
					return singleton;
				}
			}
		}
		#endregion

		/// <summary>
		/// Only drops the reference; the old instance's ORB and cleanup thread are left running,
		/// and the next access builds a new manager whose constructor replaces the static ORB.
		/// </summary>
		public static void reset()
		{
			lock (typeof(ServiceMgrFactory))
			{
				singleton = null;
			}
		}
	}
	#endregion

	/// <summary>
	/// This class contains a list of well-known services that the framework provides.
	/// </summary>
	public class ServiceNames
	{
		#region administration services
		/// <summary>
		/// These admin aliases, like the one further down, all resolve to the OCAAdministrator
		/// name.
		/// </summary>
		public static readonly String OCA_A_IEVENT_SERVER_ADMINISTRATOR = ServiceNames.OCA_A_IOCAADMINISTRATOR;
		
		public static readonly String OCA_A_IINFO_SERVER_ADMINISTRATOR = ServiceNames.OCA_A_IOCAADMINISTRATOR;

		public static readonly String OCA_A_ICACHE_SERVER_ADMINISTRATOR = ServiceNames.OCA_A_IOCAADMINISTRATOR;

		public static readonly String OCA_A_IPAGE_SERVER_ADMINISTRATOR = ServiceNames.OCA_A_IOCAADMINISTRATOR;
		#endregion

		#region service names

		public const String OCA_A_IOCAADMINISTRATOR = "OCAAdministrator";

		public const String OCA_I_IINFO_STORE = "InfoStore";

		public const String OCA_IP_IIINFO_PROCESSING = "InfoProcessing";

		public static readonly String OCA_IP_IINFO_SERVER_INFO_PROCESSING = ServiceNames.OCA_A_IOCAADMINISTRATOR;

		public const String OCA_S_IBATCH = "Batch";

		public const String OCA_S_ISESSION = "Session";

		public const String OCA_S_ILOGON = "Logon";

		public const String OCA_D_IPLUGIN_DISTRIBUTION = "PluginDistribution";

		public const String OCA_FS_IFILE_STORE = "FileStoreV2";

		public const String OCA_CR_IREPORT_SOURCE_REPOSITORY_V8 = "ReportSourceRepository";

		public const String OCA_CR_IREPORT_SOURCE_REPOSITORY = "ReportSourceRepositoryV9";

		public const String OCA_CR_IBLOCKING_REPORT_SOURCE_REPOSITORY = "BlockingReportSourceRepository";

		public const String OCA_CR_IBLOCKING_REPORT_SOURCE_REPOSITORY_DCP = "BlockingReportSourceRepository_dcp";

		public const String OCA_IA_IUSERS = "Users";

		public const String OCA_IA_IUSER_GROUPS = "UserGroups";

		public const String OCA_IA_IEVENTS = "Events";

		public const String OCA_IA_ICLASSES = "Classes";

		public const String OCA_IA_ICALENDARS = "Calendars";

		public const String OCA_IA_IINFO_SERVERS = "InfoServers";

		public const String OCA_IA_IINFO_SERVER_GROUPS = "InfoServerGroups";

		public const String OCA_IA_IUSER_SESSIONS = "UserSessions";

		public const String OCA_IA_ILICENSE_KEYS = "LicenseKeys";

		public const String OCA_S_IDIAGNOSTICS = "Diagnostics";

		public const String OSCA_S_IADMIN = "Admin";

		public const String OSCA_S_ISERVER_AUTHENTICATION = "ServerAuthentication";

		public const String OSCA_S_IAUTHORIZATION = "Authorization";
		
		public const String OSCA_S_IAGGREGATION = "Aggregation";

		public const String OSCA_S_IUSER_EXTRA_DATA = "UserExtraData";

		public const String WCS_ICOMPONENTS = "Components";

		public const String PING_IPINGER = "Pinger";

		public const String OCA_A_APSADMIN = "APSAdmin";

		public const String OCA_A_WCSADMIN = "WCSAdmin";

		public const String OCA_A_RASADMIN = "ReportAppServerAdmin";

		public const String OCA_A_FRSFILE_STORE_ADMIN = "FileServerAdmin";

		public const String OCA_A_EVENT_SERVER_SERVICE_AMDIN = "EventServerAdmin";

		public const String OCA_A_CACHE_SERVER_SERVICE_ADMIN = "CacheServerAdmin";

		public const String OCA_A_PAGE_SERVER_SERVICE_ADMIN = "PageServerAdmin";

		public const String OCA_A_INFO_SERVER_GENERAL_ADMIN = "ISGeneralAdmin";

		public const String OCA_A_PROCESS_SERVER_SERVICE_ADMIN = "JobServerAdmin";

		public const String OCA_A_WEBI_SERVER_ADMIN = "WebiServerAdmin";

		public const String OCAa_AuditAdmin = "AuditAdmin";

		public const String OCAa_SSOAdmin = "SSOAdmin";

		public const String OCAa_HealthAdmin = "HealthAdmin";

		public const String OCA_CR_PSREPORTSOURCE = "PSReportFactory";

		public const String OCA_CR_RASREPORTSOURCE = "RASReportFactory";

		public const String OCA_RAS21_IBLOCKING_DOCUMENT_CONNECTION_REPOSITORY = "BlockingDocumentConnectionRepository";
		
		/// <summary>
		/// The data federation web application service.
		/// </summary>
		public const String OCA_CDZ_WICDZ = "WICDZ";
		
		/// <summary>
		/// The data federation service.
		/// </summary>
		public const String OCA_CDZ_CDZHOME = "CDZHome";
		#endregion
	}
}
