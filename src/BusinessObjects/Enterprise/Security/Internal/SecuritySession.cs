using System;
using System.Runtime.Serialization;
using System.Reflection;
using System.Text;
using System.Collections;
using BusinessObjects.ThirdParty.OMG.CORBA;

using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.OcaFramework.ImplServ;
using BusinessObjects.Enterprise.Properties;
using BPidsInt = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;


namespace BusinessObjects.Enterprise.Security.Internal
{

	/// <summary>
	/// This interface is the representation of an interactive logon session.
	/// Thus the implementing object exists only client side. This is the main
	/// workhorse object for all things security related. At this time it functions as
	/// the container for all security information that might be necessary for 
	/// client side dispatching of security requests and data.<br />
	/// <state>Complete</state>
	/// </summary>
	[Serializable]
	public class SecuritySession : ISecuritySession, ISupportObjectLocal, ISerializable
	{
		/// <summary>
		/// Suffix that turns a logon token into a session token. Used by SessionToken and
		/// LogonTokenMgr.CreateWCAToken.
		/// </summary>
		internal const System.String SESSION_TOKEN_ID = "ONEOFF";
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(SecuritySession).FullName);
		/// <summary>
		/// Process-wide cache of APS version strings, keyed by ServerSpec and shared by all
		/// sessions. apsVersionRefreshHelper fills missing entries.
		/// </summary>
		private static readonly ISimpleCache s_cache = new SimpleCache(new Hashtable(), -1L);
		private static IRefreshHelper m_apsVersionHelper = new apsVersionRefreshHelper();
		/// <summary>
		/// -1 means the integer version is not computed yet. The connection fields are
		/// NonSerialized because only the SessionID string is written, and deserialization rebuilds
		/// the connection from it.
		/// </summary>
		[NonSerialized()]
		private int m_apsVersionInt = -1;
		/// <summary>
		/// handler for the current aps
		/// </summary>
		[NonSerialized()]
		private IManagedService m_handler;
		/// <summary>
		/// stub proxy for the current aps
		/// 
		/// This stub proxy maps directly into the IDL that is written
		/// here 
		/// com/crystaldecisions/sdk/occa/infostore/session.idl
		/// 
		/// </summary>
		[NonSerialized()]
		private SessionExOperations m_sessionStub;
		/// <summary>
		/// the cache controller for this session
		/// built only when needed
		/// </summary>
		[NonSerialized()]
		private ICacheController m_cache;
		/// <summary>
		/// user info object that represents the user who just logged in
		/// built only when needed
		/// </summary>
		[NonSerialized()]
		private IUserInfo m_userInfo;
		[NonSerialized()]
		private bool m_sessionLoggedOff;
		[NonSerialized()]
		private int m_sessionFolderID;
		[NonSerialized()]
		private IProperties m_logonInfoBag;
	
		public SecuritySession(string aps, string uri, string token, string cluster)
		{
			try
			{
				// Framework failures during connection surface as SDKException to the caller.
				init(aps, uri, token, cluster, 0);
				m_sessionLoggedOff = false;
			}
			catch(OCAFrameworkException e)
			{
				throw SDKException.map(e);
			}
		}
		/// <summary>
		/// Used by LogonCore::makeTempAnonymousSession(). Do not use this constructor elsewhere.
		/// </summary>
		/// <param name="aps"></param>
		/// <param name="uri"></param>
		/// <param name="token"></param>
		/// <param name="cluster"></param>
		/// <param name="logonInfoBag">a bag contains the SessionID, APS name, cluster name, and fail over token</param>
		internal SecuritySession(string aps, string uri, string token, string cluster, IProperties logonInfoBag)
		{
			try
			{
				init(aps, uri, token, cluster, 0);
				// The bag is kept for later use by UserInfo and by SessionID packing.
				m_logonInfoBag = logonInfoBag;
				m_sessionLoggedOff = false;
			}
			catch (OCAFrameworkException e)
			{
				throw SDKException.map(e);
			}		
		}

		/// <summary>
		/// Serialization constructor
		/// </summary>
		public SecuritySession()
		{
                
		}

		/// <summary>
		/// Only the packed SessionID is stored. Any state that createSerializationBag does not
		/// write is lost on a round trip.
		/// </summary>
		public virtual void  GetObjectData(SerializationInfo out_Renamed, StreamingContext context)
		{
			// the stored value contains the SessionID
			out_Renamed.AddValue("a", SessionID);
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="in_Renamed"></param>
		/// <param name="context"></param>
		/// <exception cref="SDKException.SerializationException">
		/// If failed to deserialize this session.
		/// </exception>
		protected SecuritySession(SerializationInfo in_Renamed, StreamingContext context)
		{
			// Both decoding failures and reconnection failures surface as SerializationException.
			string serializedSession = (string)in_Renamed.GetValue("a", typeof(string));
			SessionParams sParams;
			try
			{
				sParams = decodeSerializedSession(serializedSession);
			}
			catch (SDKException e)
			{
				throw new SDKException.SerializationException(e);
			}		
			m_sessionLoggedOff = sParams.sessionLogoff;
			// A logged-off session is not reconnected. The service manager is told about the
			// logoff, and ExpiredSessionHandler answers every remote call with
			// ManagedExpiredException.
			if (m_sessionLoggedOff)
			{
				ServiceMgrFactory.ServiceMgr.logoffSession(sParams.uri, 
					new ServerSpec(sParams.aps, "aps", sParams.aps, sParams.cluster));
				m_handler = new ExpiredSessionHandler(
					new ServerSpec(sParams.aps, "aps", sParams.aps, sParams.cluster), 
					sParams.failOverToken, 
					sParams.uri);
				// Calls through this stub reach ExpiredSessionHandler.invoke and fail.
				m_sessionStub = new _SessionBatchProxy(m_handler);
			}
			else	// the normaloid session. Redo the connection.
			{
				try
				{
					// failOverToken is already in "aps@token" form, the same form as a live
					// LogonToken.
					init(sParams.aps, sParams.uri, sParams.failOverToken, sParams.cluster, 0);
				}
				catch (OCAFrameworkException e)
				{
					throw new SDKException.SerializationException(e);
				}
				catch (SDKException e)
				{
					throw new SDKException.SerializationException(e);
				}
			}
			// Kept so that the rebuilt session serializes again with the same extra bag items.
			m_logonInfoBag = (IProperties)sParams.logonBag;
		}
		/// <summary>
		/// define if the session is a server logon session or not
		/// </summary>
		public virtual bool isServerLogonSession()
		{
			return false;
		}
		
		public virtual bool isSessionLoggedOff()
		{
			// Read under the instance lock, which Logoff also holds while it sets the flag.
			lock(this)
			{
				return m_sessionLoggedOff;
			}
		}
		
		public string APSName
		{
			get
			{
				return m_handler.APS;
			}
		}


		/// <summary>
		/// return the APS version that the current session belongs to
		/// </summary>
		/// <returns> APS version in integer </returns>
		public int APSVersion
		{
			get
			{
				// Fast path. Parsing below runs without the lock, so concurrent callers may parse
				// twice, but only the first result is stored.
				lock(this)
				{
					if (m_apsVersionInt != -1)
						return m_apsVersionInt;
				}
    
				// Major, minor and build come from the first three dot-separated parts. Missing
				// parts count as 0, and anything after the third part is ignored.
				string apsVersion = APSVersionString;
				
				int firstDot = -1;
				int majorAPSVersion = -1;
				int minorAPSVersion = -1;
				int buildAPSVersion = -1;
				int aTypeAPSVersion = -1;

				LOG.assertLog(apsVersion.Length > 0, "getAPSVersion(): getVersionString should return something");
				firstDot = apsVersion.IndexOf('.');
				if (firstDot < 0)
				{
					// A non-numeric part makes Int32.Parse throw FormatException.
					majorAPSVersion = System.Int32.Parse(apsVersion);
					apsVersion = "";
				}
				else
				{
					majorAPSVersion = System.Int32.Parse(apsVersion.Substring(0, (firstDot) - (0)));
					apsVersion = apsVersion.Substring(firstDot + 1);
				}
    
				if (apsVersion.Length > 0)
				{
					firstDot = apsVersion.IndexOf('.');
					if (firstDot < 0)
					{
						minorAPSVersion = System.Int32.Parse(apsVersion);
						apsVersion = "";
					}
					else
					{
						minorAPSVersion = System.Int32.Parse(apsVersion.Substring(0, (firstDot) - (0)));
						apsVersion = apsVersion.Substring(firstDot + 1);
					}
				}
				else
				{
					minorAPSVersion = 0;
				}

				if (apsVersion.Length > 0)
				{
					firstDot = apsVersion.IndexOf('.');
					if (firstDot < 0)
					{
						buildAPSVersion = System.Int32.Parse(apsVersion);
					}
					else
					{
						buildAPSVersion = System.Int32.Parse(apsVersion.Substring(0, (firstDot) - (0)));
					}
				}
				else
				{
					buildAPSVersion = 0;
				}
    
				// some operations need an integer version
				lock(this)
				{
					if (m_apsVersionInt == -1)
					{
						// Example: "11.5.8.1234" gives 11*100 + 5*10 + 8 = 1158, and "12" gives
						// 1200.
						m_apsVersionInt = (majorAPSVersion * 100) + 
							(minorAPSVersion * 10) + (buildAPSVersion);
					}
				}
    
				return m_apsVersionInt;
			}
		}

		public string APSVersionString
		{
			get
			{
				// The key holds only the APS name and cluster, so all sessions on one APS share a
				// single version lookup.
				ServerSpec apsSpec = new ServerSpec("", "aps", m_handler.APS, m_handler.getSvr().Cluster);
				
				try
				{
					return (string) s_cache.get(apsSpec, null, m_apsVersionHelper);
				}
				catch (RefreshException e)
				{
					// this shouldn't happen since the apsVersionRefreshHelper can't return null.
					throw (SDKException) e.Reason;
				}
			}
		}

		public virtual string ClusterName
		{
			get
			{
				return m_handler.getSvr().Cluster;
			}
		}

		public virtual IRights Rights
		{
			get
			{
				// The controller is created once and lazily. The same object serves Rights,
				// RightsAdmin, SecCache and SecCacheAdmin, so it must implement all four
				// interfaces.
				ensureCacheController();
				return (IRights)m_cache;
			}
		}

		public virtual IRightsAdmin RightsAdmin
		{
			get
			{
				ensureCacheController();
				return (IRightsAdmin)m_cache;
			}
		}

		public virtual ILogonTokenMgr LogonTokenMgr
		{
			get
			{
				// Not cached here: every read asks the factory again.
				return SecurityFactory.Factory.makeLogonTokenMgr(m_handler);
			}
		}

		public virtual ICacheController SecCache
		{
			get
			{
				ensureCacheController();
				return m_cache;
			}
		}

		public virtual ICacheControllerAdmin SecCacheAdmin
		{
			get
			{
				ensureCacheController();
				return (ICacheControllerAdmin)m_cache;
			}
		}

		public IUserInfo UserInfo
		{
			get
			{
				ensureUserInfo();
				return m_userInfo;
			}
		}

		public virtual string UserUri
		{
			get
			{
				return m_handler.Uri;
			}
		}

		public virtual string LogonToken
		{
			get
			{
				return m_handler.Token;
			}
		}

		public virtual string SessionToken
		{
			get
			{
				// Example: a logon token "cms1@XYZ" gives "cms1@XYZONEOFF".
				return LogonToken + SESSION_TOKEN_ID;
			}
		}
	
		/// <seealso cref="ISupportObjectLocal.getObjectLocals()">
		/// </seealso>
		private System.Collections.IDictionary m_objectLocals = EmptyCollections.MAP;
    
		/// <seealso cref="ISupportObjectLocal.getObjectLocals()">
		/// </seealso>
		public System.Collections.IDictionary ObjectLocals
		{
			get
			{
				return m_objectLocals;
			}
			set
			{
				// The setter replaces the whole map. GetObjectData does not write it, so a
				// deserialized session starts again from the empty map.
				m_objectLocals = value;
			}
		}

		public virtual int SDKVersion
		{
			get
			{
				return ISecuritySession_Fields.CURRENT_VERSION;
			}
		}

		public virtual string SessionID
		{
			get
			{
				// includes application, uri, apsname
				PropertyBag allProps = createSerializationBag();

				// pack it, we use the default packer
				IBagPacker packer = new WireOb3Packer();
				return (string)packer.pack(allProps, 
					IBagPacker_Fields.DEFAULT_MASK,
					IBagPacker_Fields.DEFAULT_MASK, true);
			}
		}

		/// <summary>
		/// Goes to the service manager only. The logged-off flag does not change.
		/// </summary>
		public virtual void  expire()
		{
			ServiceMgrFactory.ServiceMgr.expireSession(m_handler.Uri, m_handler.getSvr());
		}
    
		public virtual void  Logoff()
		{
			// The lock makes logoff run once even when callers are concurrent. The flag is set
			// only after both the server logoff and the service manager logoff return.
			lock(this)
			{
				try
				{
					if(!m_sessionLoggedOff)
					{
						m_sessionStub.UserLogoff();
						ServiceMgrFactory.ServiceMgr.logoffSession(m_handler.Uri, m_handler.getSvr());
						m_sessionLoggedOff = true;
					}
				}
					// possible that the current logon value is not a user. 
					// in this case we get an abuse. Next two lines workaround this. 
					// May need fix in other product areas
				catch (oca_abuse)
				{
					// The flag stays false here, so a later Logoff call tries again.
					return ;
				}
			}
		}

		public virtual int getSessionFolderID()
		{
			lock(this)
			{
				return m_sessionFolderID;
			}
		}

		public virtual void setSessionFolderID(int folderID)
		{
			lock(this)
			{
				m_sessionFolderID = folderID;
			}
		}
	
		public override string ToString()
		{
			// Reads m_userInfo directly, so ToString never creates the user info.
			return "(SecuritySession:userInfo=" + m_userInfo + 
				",apsName=" + APSName + ",userURI=" +
				UserUri + ")";
		}


		/// <summary>
		/// Setups all connection parameters on a specific service. 
		/// </summary>
		/// <param name="aps"></param>
		/// <param name="uri"></param>
		/// <param name="token"></param>
		/// <param name="cluster"></param>
		/// <param name="tempFolderID"></param>
        private void init(String aps, String uri, String token, 
			String cluster,int tempFolderID)
		{
			// this is the only spot where we will access the service manager directly
			m_handler = ServiceMgrFactory.ServiceMgr.getManagedService(
				"NO_ID",
				"Session",
				new ServerSpec(aps, "aps", aps, cluster),
				uri, token,
				new AnonymousClassIHelperFactory());
			// All session calls go through this handler. Callers shown here always pass 0 as
			// tempFolderID.
			m_sessionStub = new _SessionExProxy(m_handler);
			m_sessionFolderID = tempFolderID;
		}

		private void ensureCacheController()
		{
			lock(this)
			{
				if(m_cache == null)
				{
					m_cache = SecurityFactory.Factory.makeCacheController(m_handler);
				}
			}
		}

		private void ensureUserInfo()
		{
			lock(this)
			{
				if(m_userInfo == null)
				{
					// The bag is null for sessions built by the public constructor.
					m_userInfo = SecurityFactory.Factory.makeUserInfo(m_handler, m_logonInfoBag);
				}
			}
		}

		/// <summary>
		/// Current subclasses should override this method to add items to the serialization bag 
		/// </summary>
		/// <returns>a serialization bag</returns>
		protected internal virtual PropertyBag createSerializationBag()
		{
			PropertyBag bag;
			if (m_logonInfoBag != null)
				bag = ((PropertyBag)m_logonInfoBag).copy();
			else
				bag = new PropertyBag();
			// set session ID
			int n = UserUri.IndexOf("SI_SESSIONID=", 0, UserUri.Length);
			// The session ID is everything from just after the first "SI_SESSIONID=" to the end of
			// UserUri.
			string sessionID = UserUri.Substring(n + "SI_SESSIONID=".Length);
			bag.addItem(BPidsInt.SESSIONID, sessionID, 0);
			// set APS name
			bag.addItem(BPidsInt.SI_APS_NAME, APSName, 0);
			// set failoverToken, format is in the form of "aps@token"
			string logonToken = LogonToken;
			// Only the text between the first and second '@' is stored, and decoding puts the APS
			// name back in front. For example, "cms1@XYZ" stores "XYZ".
			string token = logonToken.Split('@')[1];
			bag.addItem(BPidsInt.SI_FAILOVER_TOKEN, token, 0);
			// set cluster name
			bag.addItem(BPidsInt.SI_CLUSTER_NAME, ClusterName, 0);
			
			// Written only when the session is logged off. A missing item decodes as false.
			if (m_sessionLoggedOff)
				bag.addItem(BPidsInt.SI_SESSION_USER, true, 0);

			return bag;
		}

		/// <summary>
		/// Returns a session params object based on its serialized first
		/// </summary>
		private static SessionParams decodeSerializedSession(String serializedSession)
		{
			// Null or empty input is rejected up front, and unpack failures are rethrown as
			// InvalidArgumentException as well.
			if (serializedSession == null || serializedSession.Length == 0)
				throw new SDKException.InvalidArgumentException(serializedSession);
			
			// The items SI_APS_NAME, SI_FAILOVER_TOKEN, SESSIONID and SI_CLUSTER_NAME are
			// required. Each missing one throws PropertyNotFoundException with its name.
			PropertyBag logonBag = new Properties.Internal.SDKPropertyBag();
			IBagUnpacker unpacker = new WireOb3Unpacker();
			unpacker.initialize(serializedSession);
			try 
			{
				logonBag.unpack(unpacker);
			}
			catch (SDKException) 
			{
				throw new SDKException.InvalidArgumentException(serializedSession);
			}
			
			SessionParams sParams = new SessionParams();
			sParams.logonBag = logonBag;
			// aps name
			Property prop;
			prop = logonBag.getItem(BPidsInt.SI_APS_NAME);
			if (prop == null) 
			{
				throw new SDKException.PropertyNotFoundException("SI_APS_NAME");
			}
			sParams.aps = prop.ToString();
			// fail over token
			prop = logonBag.getItem(BPidsInt.SI_FAILOVER_TOKEN);
			if (prop == null) 
			{
				throw new SDKException.PropertyNotFoundException("SI_FAILOVER_TOKEN");
			}
			// Restores the "aps@token" form that createSerializationBag split apart.
			sParams.failOverToken = sParams.aps + "@" + prop.ToString();

			// session ID
			prop = logonBag.getItem(BPidsInt.SESSIONID);
			if (prop == null) 
			{
				throw new SDKException.PropertyNotFoundException("SESSIONID");
			}
			// Must come after the APS name, because the URI is canonicalized against it.
			sParams.uri = prop.String;
			// canonicalize the uri
			OcaURI netAddr = new OcaURI(sParams.aps, BPidsInt.SESSIONID, sParams.uri);
			sParams.uri = netAddr.ToString();
			
			// cluster name
			prop = logonBag.getItem(BPidsInt.SI_CLUSTER_NAME);
			if (prop == null) 
			{
				throw new SDKException.PropertyNotFoundException("SI_CLUSTER_NAME");
			}
			sParams.cluster = prop.ToString();

			prop = logonBag.getItem(BPidsInt.SI_SESSION_USER);
			if (prop != null && prop.Boolean)
				sParams.sessionLogoff = true;
			else 
				sParams.sessionLogoff = false;
			return sParams;
		}

		/// <summary>
		/// Creates a log session based on the serialized session. 
		/// This method deserializes the session string into 
		/// logon a parameters and based on if this is a
		/// "server logon" instantiates a serversession subclass
		/// instead 
		/// </summary>
		/// <param name="serializedSession"></param>
		/// <returns></returns>
		public static ISecuritySession makeSession(string serializedSession)
		{
			SessionParams sParams = decodeSerializedSession(serializedSession);
			Property prop;
			prop = sParams.logonBag.getItem(BPidsInt.SI_SERVER_LOGON_SESSION);
			ISecuritySession result;
			// A missing or false flag means a normal session.
			if (prop == null || !prop.Boolean)
			{
				// this is a normal type of session
				result = new SecuritySession(sParams.aps, sParams.uri, sParams.failOverToken, sParams.cluster, (IProperties)sParams.logonBag);
			}
			else 
			{
				// The server logon marker is appended to the URI of sessions that are rebuilt as
				// ServerLogonSession.
				sParams.uri += ",SI_SERVER_LOGON_SESSION=1";
				result = new ServerLogonSession(sParams.aps, sParams.uri, sParams.failOverToken, sParams.cluster, (IProperties)sParams.logonBag);
			}
			return result;
		}

		/// <summary>
		/// Fills s_cache misses. Tries versionInfo, then getVersion on connection_failure, then
		/// "8.5.0", which APSVersion turns into 850. It never returns null.
		/// </summary>
		public class apsVersionRefreshHelper : IRefreshHelper
		{
			/// <summary>
			/// get the version string from getversion
			/// provide fallback
			/// first get the factory to grab the version info
			/// then manipulate the string
			/// </summary>
			public virtual object refresh(System.Object key, System.Object[] args)
			{
				string version = "";
				ServerSpec svr = new ServerSpec((ServerSpec) key);
				IServiceMgr svrMgr = ServiceMgrFactory.ServiceMgr;
				OSCAFactory oscaFactory;
				try
				{
					oscaFactory = svrMgr.getOSCAFactory("", svr);			
				}
				catch (OCAFrameworkException e)
				{
					// should be impossible to get here
					throw SDKException.map(e);
				}
				try
				{
					// first, we try to get the complete version info string 
					version = oscaFactory.versionInfo();
					// for backward compatibility, we have to fallback into "getVersion"
				}
				catch (OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure)
				{
					try
					{
						version = oscaFactory.getVersion();
					}
					catch (OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure)
					{
						// if we get here, it really means something goes wrong.
						// but for safe, we default it to a falldown version anyways
						version = "8.5.0";
					}
				}
				return version;
			}
		}

		/// <summary>
		/// The factory is its own helper: makeHelper returns this same instance. narrow converts to
		/// SessionBatch, and release frees the object.
		/// </summary>
		private class AnonymousClassIHelperFactory:AbstractStubHelper, IHelperFactory
		{
			public AnonymousClassIHelperFactory()
			{
			}

			public virtual IStubHelper makeHelper()
			{
				return this;
			}

			// AbstractStubHelper implementation
			/// <summary exclude="true">
			/// Note that narrow will not throw an exception
			/// as it narrows the given <code>BusinessObjects.ThirdParty.OMG.CORBA.Object</code> into
			/// a <code>SessionBatch</code> object.
			/// </summary>
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed)
			{
				return SessionBatchHelper.narrow(object_Renamed);
			}

			/// <summary>
			/// Releases the <paramref name="object_Renamed"/>.
			/// </summary>
			/// <param name="object_Renamed"> the <code>SessionBatch</code> object to free.
			/// </param>
			public override void release(System.Object object_Renamed)
			{
				((SessionBatchOperations) object_Renamed).free();
			}
		}

		/// <summary>
		/// Handler used after deserializing a logged-off session. Dead is always true and invoke
		/// always throws, while APS, Token and Uri still answer so that SessionID can be rebuilt.
		/// </summary>
		private class ExpiredSessionHandler : IManagedService, IProxyHandler
		{
			virtual public System.String APS
			{
				get
				{
					return m_spec.APS;
				}

			}
			virtual public IStubHelper Helper
			{
				get
				{
					return null;
				}

			}
			virtual public System.String ID
			{
				get
				{
					return "";
				}
				set
				{
				}

			}
			virtual public System.String Token
			{
				get
				{
					return m_token;
				}

			}
			virtual public System.String Uri
			{
				get
				{
					return m_uri;
				}

			}
			virtual public bool Dead
			{
				get
				{
					return true;
				}

			}
			private ServerSpec m_spec;
			private System.String m_token;
			private System.String m_uri;

			public ExpiredSessionHandler(ServerSpec spec, System.String token, System.String uri)
			{
				this.m_spec = spec;
				this.m_token = token;
				this.m_uri = uri;
			}
			public virtual System.String getSvc()
			{
				return "Session";
			}

			public virtual ServerSpec getSvr()
			{
				return m_spec;
			}

			public virtual System.Object invoke(MethodInfo method, System.Object[] args, System.Collections.IDictionary context)
			{
				throw new ManagedExpiredException(new OCAFrameworkException.LogonFailoverException(APS, null));
			}

			public virtual void terminate(System.Exception e)
			{
			}
		}
	}
		
	/// <summary>
	/// Values decoded from a serialized session. failOverToken is already in "aps@token" form and
	/// uri is canonicalized.
	/// </summary>
	internal class SessionParams {
		public String aps;
		public String uri;
		public String failOverToken;
		public String cluster;
		public bool   sessionLogoff;
		public PropertyBag logonBag;
	}


	/// <summary>
	/// This sub class indicate to the session that we need to add a
	/// a specific name value pair to the logon bag.
	/// This is an internal tag that the server can use to identify
	/// certain state/circumstance that make the attempted logon transparent
	/// [e.g. web interface]
	/// </summary>
	[Serializable]
	internal class ServerLogonSession:SecuritySession, ISecuritySession, ISupportObjectLocal
	{
    
		/// <summary>
		/// Reached from makeSession, whose URI already carries the server logon marker.
		/// </summary>
		internal ServerLogonSession(string aps, 
					  string uri,
					  string token, 
					  string cluster, 
					  IProperties loginInfoBag):
			base(aps, uri, token, cluster, loginInfoBag)
		{
		}

		/// <summary>
		/// Serialize cons
		/// </summary>
		public ServerLogonSession()
		{
                
		}

		public override bool isServerLogonSession()
		{
			return true;
		}
		
		
		/// <summary>
		/// makeSession reads this flag to rebuild a ServerLogonSession instead of a plain
		/// SecuritySession.
		/// </summary>
		protected internal override PropertyBag createSerializationBag()
		{
			PropertyBag bag = base.createSerializationBag();
			// set ServerLogonSession property
			bag.addItem(BPidsInt.SI_SERVER_LOGON_SESSION, true, 0);
			return bag;
		}
	}



	/// <summary> Implementation of the Session subinterface that is internal to the SDK
	/// and allows for "Server side" applications to use this interface.
	/// <p />
	/// Methods that would normally create another session, can not be performed
	/// Also there are some diferences in the login events that are sent. 
	/// If we are server authenticating.
	/// </summary>
	[Serializable]
	internal class ServerSession:ISecuritySession, ISupportObjectLocal, ISerializable
	{
		/// <summary>
		/// Logs under SecuritySession's logger name, not under its own class name.
		/// </summary>
		private static readonly ILogger LOG = TraceManager.getLogger("com.crystaldecisions.sdk.occa.security.internal.SecuritySession");
		virtual public System.String APSName
		{
			get
			{
				return m_handler.APS;
			}

		}
		/// <summary>
		/// return the aps version that the current session blongs to
		/// In server logon session, we don't need this information
		/// and we simply throw exception
		/// </summary>
		/// <returns> an integer just for  latter comparison  </returns>
		virtual public int APSVersion
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public string APSVersionString
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}

		virtual public System.String ClusterName
		{
			get
			{
				return m_handler.getSvr().Cluster;
			}

		}
		virtual public IRights Rights
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public IRightsAdmin RightsAdmin
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public ILogonTokenMgr LogonTokenMgr
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public ICacheController SecCache
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public ICacheControllerAdmin SecCacheAdmin
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public IUserInfo UserInfo
		{
			get
			{
				throw new SDKException.UnexpectedException();
			}

		}
		virtual public System.String UserUri
		{
			get
			{
                // Fixed URI and empty LogonToken are what init passes to getManagedService for
                // this session.
                return "osca:iiop://;S2SDSCVRY=true";
			}

		}
		virtual public System.String LogonToken
		{
			get
			{
				return "";
			}

		}
		virtual public System.String SessionToken
		{
			get
			{
				return "";
			}

		}

		/// <seealso cref="ISupportObjectLocal.getObjectLocals()"> 
		/// </seealso>
		private System.Collections.IDictionary m_objectLocals = EmptyCollections.MAP;

		/// <seealso cref="ISupportObjectLocal.getObjectLocals()">
		/// </seealso>
		virtual public System.Collections.IDictionary ObjectLocals
		{
			get
			{
				return m_objectLocals;
			}
			set
			{
				m_objectLocals = value;
			}

		}
		virtual public int SDKVersion
		{
			get
			{
				return ISecuritySession_Fields.CURRENT_VERSION;
			}

		}
		virtual public System.String SessionID
		{
			get
			{
				StringBuilder buffer = new StringBuilder();
				buffer.Append(APSName);
				buffer.Append(',');
				buffer.Append(UserUri);
				buffer.Append(',');
				buffer.Append(LogonToken);
				buffer.Append(',');
				buffer.Append(ClusterName);
				return buffer.ToString();
			}

		}
		/// <summary>
		/// handler for the current aps
		/// </summary>

		[NonSerialized()]
		private IManagedService m_handler;
		internal ServerSession(System.String aps, System.String cluster)
		{
			try
			{
				// Apart from its arguments, init reads only the fixed UserUri and LogonToken, so
				// it can run before m_handler is set.
				init(aps, cluster);
			}
			catch (OCAFrameworkException e)
			{
				throw SDKException.map(e);
			}
		}

		/// <summary>
		/// Serialization constructor
		/// </summary>
		public ServerSession()
		{

		}

		public virtual void  GetObjectData(SerializationInfo out_Renamed, StreamingContext context)
		{
			// Only the APS name and the cluster are needed to rebuild the session.
			out_Renamed.AddValue("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata1", APSName);
			out_Renamed.AddValue("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata2", ClusterName);
			// data3 contains a serviceMgr; it is not used when deserializing.
			out_Renamed.AddValue("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata3", ServiceMgrFactory.ServiceMgr);
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		protected ServerSession(SerializationInfo in_Renamed, StreamingContext context)
		{
			string aps = in_Renamed.GetString("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata1");
			string cluster = in_Renamed.GetString("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata2");
			// Read back but not used.
			object dummy = in_Renamed.GetValue("com.crystaldecisions.sdk.occa.security.internal.ServerSessiondata3", typeof(object));
			try
			{
				init(aps, cluster);
			}
			catch (OCAFrameworkException e)
			{
				throw new SDKException.SerializationException(e);
			}
		}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void  Logoff()
		{
			// Noop!
			// Logging off a session that is created ServerSide or 
			// serialized has no meaning. Ignore it.
		}

		public override string ToString()
		{
			return "(ServerSession:userInfo=" + APSName + ")";
		}


		/// <summary>
		/// Setups all connection parameters on a specific service.
		/// </summary>
		/// <param name="aps">application server name</param>
		/// <param name="cluster">cluster name</param>
		private void  init(System.String aps, System.String cluster)
		{
			// this is the only spot where we will access the service manager directly
			m_handler = ServiceMgrFactory.ServiceMgr.getManagedService(
				"NO_ID",
				"Session",
				new ServerSpec(aps, "aps", aps, cluster),
				UserUri, LogonToken,
				new AnonymousClassIHelperFactory(this));
		}

        #region Session methods

		public virtual int getSessionFolderID()
		{
			return 0;
		}

		public virtual bool isSessionLoggedOff()
		{
			return false;
		}

		public virtual void  setSessionFolderID(int folderID)
		{
		}

		/// <summary>
		///  define if the seesion is a server logon session or not
		/// </summary>
		public virtual bool isServerLogonSession()
		{
			return false;
		}

		/// <summary>
		/// This method is a noop.
		/// </summary>
		public virtual void expire()
		{
		}

		#endregion

		/// <summary>
		/// getService returns a fresh _SessionBatchStub without contacting a server. narrow passes
		/// objects through unchanged, and release does nothing.
		/// </summary>
		private class AnonymousClassIHelperFactory : IHelperFactory
		{
			private ServerSession enclosingInstance;

			public AnonymousClassIHelperFactory(ServerSession enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public ServerSession Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			public virtual IStubHelper makeHelper()
			{
				return new AnonymousClassAbstractStubHelper(this);
			}

			private class AnonymousClassAbstractStubHelper : AbstractStubHelper
			{
				private AnonymousClassIHelperFactory enclosingInstance;

				public AnonymousClassAbstractStubHelper(AnonymousClassIHelperFactory enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}

				public AnonymousClassIHelperFactory Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
				}

				public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed)
				{
					return object_Renamed;
				}

				public override void release(System.Object object_Renamed)
				{
				}

				public override BusinessObjects.ThirdParty.OMG.CORBA.Object getService(string svc, ServerSpec spec, string uri, string token)
				{
					return new _SessionBatchStub();
				}
			}
		}

	}


	/// <summary>
	/// Helper class for ObjectLocal storage.
	/// </summary>
	class SessionLocal 
	{
		public SessionLocal() 
		{}
		
		protected virtual object initialValue()
		{ 
			return null;
		}

		/// <summary>
		/// The session must implement ISupportObjectLocal, otherwise the cast throws
		/// InvalidCastException. SecuritySession and ServerSession both implement it.
		/// </summary>
		public virtual object @get(ISecuritySession session)
		{
			return m_objectLocal.get((ISupportObjectLocal) session);
		}

		public virtual object @set(ISecuritySession session, object value)
		{
			return m_objectLocal.set((ISupportObjectLocal) session, value);

		}
		private ObjectLocal m_objectLocal = new ObjectLocal();
	}
}
