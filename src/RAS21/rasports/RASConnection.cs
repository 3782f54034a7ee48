using System;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Text;

using log4net;

using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Ras21.Messages;
using BusinessObjects.Enterprise.Tracing.Internal;
using BusinessObjects.Enterprise.Security;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.Enterprise.Ras21.Serialization;

namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>
	/// The RASConnection class contains a connection to an RAS server.   You pass an RASRequest 
	/// to the RASConnection and the RASConnection returns you an RASResult.   The RASConnection 
	/// takes care of all communications between the client API and the RAS server.   For example,
	/// if the RAS server connection is lost, the RASConnection class will recreate a connection to
	/// a new RAS server for you (assuming there is one available.) 
	/// </summary>
	public class RASConnection : IRASConnection {
		//
		// Private constants
		//
		// Document Repository OCA service
		private const string DOC_REPOSITORY_SERVICE = "BlockingDocumentConnectionRepository";
		// Document Connection OCA service
		private const string DOC_CONNECTION_SERVICE = "BlockingDocumentConnectionRepository";
		//
		// Private data
		//
		// Tracer
		private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(RASConnection));
		// Server kind
		private readonly string m_sServerKind;
		// The document class of the connection, updated if the document is changed via save as
		private GetConnection m_getConnection;
		// The document if this is a create
		private readonly Stream m_documentStream;
		// Deserializer factory
		private readonly IServerDeserializerFactory m_deserializerFactory;
		// Serializer factory
		private readonly IServerSerializerFactory m_serializerFactory;
		// The connection
		private BlockingDocumentConnectionOperations m_docConnection;
		// The connection service helper
		private ConnectionServiceHelper m_connServiceHelper;
		// Mutex
		private static readonly object s_mutex = new object();
		// Key
		private static long s_nextKey = 0;

		/// <summary>
		/// This method returns a RASConnectionInitService so that the RASConnection can 
		/// create a new connection (via a create, get, or refresh.)   All OCA objects are
		/// wrapped so users of this interface do not depend on OCA.   This method is not 
		/// in the interface because we do not want to expose OCA.
		/// 
		/// NOTE:  This method is here and not in the RASServerInfo object because 
		///        the user may want a RASConnectionInitService that is not attached
		///        to any server at all so that they can call create().
		/// </summary>
		public static IRASConnectionInitService getEmptyInitService()
		{
			

			// Returned
			return new RASConnectionInitService();
		}
		/// <summary>
		/// Constructor.   This constructor is package protected because RASConnections must be
		/// created via the RASServerInfo.createConnection() interface.
		/// </summary>
		internal RASConnection(string i_sServerKind, 
			                   GetConnection i_getConnection, 
							   Stream i_documentStream, 
							   IRASConnectionInitService i_initService, 
							   IServerDeserializerFactory i_deserializerFactory, 
							   IServerSerializerFactory i_serializerFactory) {
			// Check args
			if (i_sServerKind == null) {
				const string msg = "i_sServerKind is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (i_getConnection == null) {
				const string msg = "i_getConnection is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (i_deserializerFactory == null) {
				const string msg = "i_deserializerFactory is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (i_serializerFactory == null) {
				const string msg = "i_serializerFactory is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}

			// The constructor receives the connection details through the GetConnection copy
			// constructor, the same one that getGetConnection uses to hand them back.
			m_getConnection = new GetConnection(i_getConnection);

			m_sServerKind = i_sServerKind;
			// The document stream may be null, and only a create supplies it. The init service is
			// not checked either, and a null one means a new connection is opened.
			m_documentStream = i_documentStream;
			m_deserializerFactory = i_deserializerFactory;
			m_serializerFactory = i_serializerFactory;

			// Perform lazy initialization
			init(i_initService, m_getConnection.getConfiguration());
		} // End RASConnection()
		/// <summary>
		/// Processes the specified request on the report/document repesented by this
		/// document connection and, if the processing is successful, returns the updated
		/// state of this connection back via io_fullResult.
		/// </summary>
		/// <param name="i_fullRequest">RAS request</param>
		/// <param name="io_fullResult">RAS result</param>
		/// <exception cref="ArgumentException">If i_fullRequest is null, io_fullResult is null, 
		/// i_fullRequest.getRASRequest() is null, or if i_fullRequest.getProcessingRequest() 
		/// is null</exception>
		/// <exception cref="RASException">An unexpected errror has occurred</exception>
		public virtual void processRequest(FullRequest i_fullRequest, FullResult io_fullResult) {
			if (TRACER.DebugEnabled) {
				TRACER.Debug("ENTER: processRequest()");
			}
			// Check args
			if (i_fullRequest == null) {
				const string msg = "i_fullRequest is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (io_fullResult == null) {
				const string msg = "io_fullResult is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (i_fullRequest.getRASRequest() == null) {
				const string msg = "i_fullRequest.getRASRequest() is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			if (i_fullRequest.getProcessingRequest() == null) {
				const string msg = "i_fullRequest.getProcessingRequest() is null";
				TRACER.Error(msg);
				throw new ArgumentException(msg);
			}
			// Transform
			try {
				IServerSerializer serializer = m_serializerFactory.createSerializer();
				i_fullRequest.getRASRequest().serialize(serializer);
				string sRasRequest = serializer.SerializedString;
				string sProcRequest = i_fullRequest.getProcessingRequest();
				// post always receives a non-null array. A request without data sends an empty
				// one.
				byte[] arrData = (i_fullRequest.getData() != null)?
					         i_fullRequest.getData(): new byte[0];
				StringHolder sRasResult = new StringHolder();
				StringHolder sProcResult = new StringHolder();
				SeqOctetHolder arrResultData = new SeqOctetHolder();
				//
				// Process the request
				// 
				if (TRACER.IsInfoEnabled) {
					TRACER.Info("RAS Server Request is " + sRasRequest);
					TRACER.Info("Processing Request is " + sProcRequest);
				}

				m_docConnection.post(sRasRequest, sProcRequest, arrData, 
					sRasResult, sProcResult, arrResultData);

				// Deserialize the result
				IServerDeserializer deSerializer = m_deserializerFactory.createDeserializer();
				// The same locale is used to parse the result string and to build the Result, so
				// both read values the same way.
				CultureInfo locale = m_getConnection.getLocale();
				deSerializer.initFromSerializedString(sRasResult.value_Renamed, locale);
				Result refreshResult = new Result();
				refreshResult.deserialize(deSerializer, locale);
				
				// return the result
				io_fullResult.setRASResult (refreshResult);
				io_fullResult.setProcessingResult (sProcResult.value_Renamed);
				io_fullResult.setData (arrResultData.value_Renamed);

				// After a save as, the old remote connection is freed and a new one is opened on
				// the saved document ID. The locale, session and configuration are kept.
				if (refreshResult.getIsSaveAsRequest()) {
					m_docConnection.free();

					// Create a new connection
					m_getConnection = new GetConnection(m_getConnection.getLocale(),
															 m_getConnection.getSecuritySession(),
															 refreshResult.getSaveAsDocumentId(),
															 m_getConnection.getConfiguration());	

					// Perform lazy initialization
					init(null, m_getConnection.getConfiguration());
				}
			}
			catch (FormatException formatEx) {
				if (TRACER.IsWarnEnabled) {
					TRACER.Warn("processRequest(): ", formatEx);
				}
				// Each failure type maps to its own root cause code. Exceptions not caught here,
				// such as a RASConnectionException from init during a save as, pass through
				// unchanged.
				throw new RASConnectionException(RASException.ErrorFailure,
												 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_FAILED_REQUEST,
												  m_getConnection.getLocale()),
												 "RASLIB5024",
												 formatEx.Message);
			}
			catch (SerializationException serEx) {
				if (TRACER.IsWarnEnabled) {
					TRACER.Warn("processRequest(): ", serEx);
				}
				// A serialization failure keeps its own message, root cause and debug string
				// rather than the generic request failure text.
				throw new RASConnectionException(RASException.ErrorFailure, 
					                             serEx.Message, serEx.RootCause, serEx.DebugString);
			}
			catch (oca_abuse ocaEx) {
				if (TRACER.IsWarnEnabled) {
					TRACER.Warn("processRequest(): ", ocaEx);
				}
				throw new RASConnectionException(RASException.ErrorFailure,
												 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_FAILED_REQUEST,
												  m_getConnection.getLocale()),
						                         "RASLIB5000", ocaEx.Message);
			}
			catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException systemEx) {
				if (TRACER.IsWarnEnabled) {
					TRACER.Warn("processRequest(): ", systemEx);
				}
				throw new RASConnectionException(RASException.ErrorFailure, 
												 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL,
												  m_getConnection.getLocale()),
						                         "RASLIB5001", systemEx.Message);
			}
			// The exit trace is written only when the request completes without an exception.
			if (TRACER.DebugEnabled) {
				TRACER.Debug("EXIT: processRequest()");
			}
		} // End processRequest()
		/// <summary>
		/// Frees the connection, and any connection-specific resources
		/// </summary>
		public virtual void free() {
			// m_docConnection is set by init during construction, so every constructed instance
			// has one to free.
			m_docConnection.free();
		} // End free()

		/// <summary>
		/// Returns a copy of the current GetConnection object of this connection
		/// </summary>
		public GetConnection getGetConnection() {
			

			// Returned
			return new GetConnection(m_getConnection);
		}
		/// <summary>
		/// Returns the RAS server kind that this document connection is going to.
		/// </summary>
		public string getServerKind() {
			

			// Returned
			return m_sServerKind;
		}
		/// <summary>
		/// This method returns a IRASConnectionInitService so that the RASConnection can be
		/// serialized and then deserialized later on.
		/// </summary>
		public IRASConnectionInitService getInitService() {
			IRASConnectionInitService initService;
			// The returned init service wraps whatever the helper holds at this moment. It can be
			// reused once, through the first getService of a later connection.
			if (m_connServiceHelper == null) {
				initService = null;
			}
			else {
				initService = new RASConnectionInitService(m_connServiceHelper.getCORBAService());
			}

			// Returned
			return initService;
		} // End getInitService()

		/// <summary>
		/// This method initializes the server spec for the specified SpecSpec.
		/// Notice that this method mutates the spec.
		/// </summary>
		private void initServerSpec(ServerSpec serverSpec) {
			// Only docIDs of type infoObjectID along with property SI_MACHINECHOICE != UNSET (0)
			// need special treatment
			string sIDType = m_getConnection.getDocumentId().getIdType();
			string sDocID = m_getConnection.getDocumentId().getId();

			// Only object ID and CUID documents are looked up. For other ID types the spec is left
			// as constructed.
			if (sIDType.Equals(GetConnection.DocumentId.TYPE_OBJID) || sIDType.Equals(GetConnection.DocumentId.TYPE_CUID)) {
				// Create helper infostore
				string sApsName = m_getConnection.getSecuritySession().APSName;
				InfoStoreFactory infoStoreFact = InfoStoreFactory.Factory;
				IInfoStore infoStore = null;
				try {
					infoStore = (IInfoStore) infoStoreFact.MakeOcca(
						sApsName, m_getConnection.getSecuritySession() 
					);
				}
				catch (SDKException sdkEx) {
					if (TRACER.IsWarnEnabled) {
						TRACER.Warn("initServerSpec(): ", sdkEx);
					}
					throw new RASConnectionException(RASException.ErrorFailure, 
													 sdkEx.getMessage(),
													 "RASLIB5025",
						                             "RASConnection.initServerSpec() " + sdkEx.Detail,
													 sdkEx);
				}
				
				// Create query string
				StringBuilder query = new StringBuilder();
				query.Append("SELECT SI_MACHINE, SI_MACHINECHOICE from CI_INFOOBJECTS WHERE ");
				if ( sIDType.Equals (GetConnection.DocumentId.TYPE_OBJID)) {
					long nDocID;
					// An ID that does not parse as an integer becomes -1 so the query text stays
					// numeric. Unless an object has that ID, the result count check below then
					// fails with RASLIB5027.
					if (!long.TryParse(sDocID, NumberStyles.Integer, CultureInfo.InvariantCulture, out nDocID)) {
						nDocID = -1;
					}
					query.Append ("SI_ID=" + nDocID.ToString(CultureInfo.InvariantCulture));
				} else {
					// Single quotes are removed so the ID cannot close the quoted literal in the
					// query text, e.g. ab'c becomes abc. A null ID stays null and concatenates as
					// empty, giving SI_CUID=''.
					string sSafeDocID = (sDocID != null)? sDocID.Replace("'", ""): sDocID;
					query.Append ("SI_CUID='" + sSafeDocID + "'");
				}

				string sQuery = query.ToString();

				// Do the query
				IInfoObjects objs = null;
				try {
					objs = infoStore.Query(sQuery);
				}
				catch (SDKException sdkEx) {
					if (TRACER.IsWarnEnabled) {
						TRACER.Warn("initServerSpec(): ", sdkEx);
					}
					throw new RASConnectionException(RASException.ErrorFailure, 
													 sdkEx.getMessage(),
													 "RASLIB5026",
													 "RASConnection.initServerSpec() " + sdkEx.Detail,
													 sdkEx);
				}

				// Get the value
				if (objs.ResultSize != 1) {// This should never happen
					TRACER.Error("objs.getResultSize() is not 1");
					throw new RASConnectionException(RASException.ErrorInternal, 
													 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL,
													  m_getConnection.getLocale()),
													 "RASLIB5027",
													 "RASConnection.initServerSpec()");
				}

				IInfoObject objInfo = objs[0];
				IProperties props = objInfo.Properties;
				IProperty prop = props.GetProperty(PropertyIds.SI_MACHINECHOICE);
				// The group is applied only when both SI_MACHINECHOICE and SI_MACHINE are present.
				// If either is missing, the spec keeps the values it was constructed with.
				if (prop != null) {
					int nMachineMode = (int) prop.Value;

					prop = props.GetProperty(PropertyIds.SI_MACHINE);
					if (prop != null) {
						serverSpec.Group = (int) prop.Value;

						// Machine choice 1 maps to preferred and 2 to forced. Any other value,
						// including 0, leaves the group mode unspecified even though the group was
						// set above.
						switch(nMachineMode) {
							case 1:
								serverSpec.GroupMode = ServerSpec.GROUP_PREFERRED;
							break;
							case 2: 
								serverSpec.GroupMode = ServerSpec.GROUP_FORCED;
							break;
							default:
								serverSpec.GroupMode = ServerSpec.GROUP_UNSPECIFIED;
							break;
						} //End switch
					}
				}
			}
		} // End initServerSpec()

		/// <summary>
		/// Attempts to initialize and lazily create a CORBA connection and the necessary OCA services.
		/// Exceptions may be thrown if any of the necessary steps fail to make progress.
		/// </summary>
		/// <exception cref="RASException">No services were available to execute the specified
		/// operation on the report/document</exception>
		private void init(IRASConnectionInitService i_initService, IDictionary i_configuration) {
			if (TRACER.DebugEnabled) {
				TRACER.Debug("ENTER: init()");
			}
			// Only this class's own init service type can carry a service. Any other
			// implementation is rejected, which is what makes the cast below succeed.
			if (i_initService != null && 
                !(i_initService is RASConnectionInitService)) {
				TRACER.Assert(false, "i_initService is not valid");
				throw new RASConnectionException(RASException.ErrorInternal, 
												 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL,
												  m_getConnection.getLocale()),
												 "RASLIB5004",
												 "RASConnection.init()");
			}
			// A null init service stays null here and means no existing service is reused.
			RASConnectionInitService typedInitService = (RASConnectionInitService)i_initService;
			BlockingDocumentConnection service =
				(typedInitService != null)? typedInitService.getService(): null;
		
			CultureInfo locale = m_getConnection.getLocale();
			string sLocale = (locale != null)? locale.Name: "";

			// Create proxy key 
			string sDocServerKey;
			// The lock makes the read and increment of the shared counter a single step, because
			// ++ on a static long is not atomic across threads.
			lock(s_mutex) {
				long key = s_nextKey++;
				sDocServerKey = Convert.ToString(key);
			}
			// Key = cuid:kind:handle:locale
			GetConnection.DocumentId docId = m_getConnection.getDocumentId();
			// The counter keeps keys distinct within the process even for two connections to the
			// same document and locale. For example, ID AbC, type T, counter 7 and locale en-US
			// give AbC:T:7:en-US. A null locale leaves the last part empty, as in AbC:T:7:.
			sDocServerKey   = docId.getId() + ":" + docId.getIdType() 
				              + ":" + sDocServerKey + ":" + sLocale;

			ISecuritySession secSession = m_getConnection.getSecuritySession();
			string userUri = (secSession != null)? secSession.UserUri: "";
			string logonToken = (secSession != null)? secSession.LogonToken: "";
			// Construct document server service spec
			ServerSpec docRepositorySpec = new ServerSpec(
				"", m_sServerKind, secSession.APSName
				);
			// The spec must be completed before both getManagedService calls below, since both use
			// it to pick a server.
			initServerSpec (docRepositorySpec);  // XIR2 Support

			try {
				// Create proxy for repository
				RepositoryHelperFactory repositoryHelperFactory = 
					new RepositoryHelperFactory();

				// Create connection repository service
				IManagedService repository = ServiceMgrFactory.ServiceMgr.getManagedService(
					"",
					DOC_REPOSITORY_SERVICE, 
					docRepositorySpec,
					userUri,
					logonToken,
					repositoryHelperFactory
					);
                // The repository proxy has to exist before the connection helper factory, which
                // opens every connection through it.
                BlockingDocumentConnectionRepositoryOperations docConnRepos =
					new _BlockingDocumentConnectionRepositoryProxy(repository, 
					                                i_configuration);

				// Create proxy for document server
				ConnectionHelperFactory connHelperFactory = new ConnectionHelperFactory(
					docConnRepos, 
					m_getConnection,
					m_documentStream,
					service,
					m_serializerFactory
					);

				// Create connection service
				IManagedService connection = ServiceMgrFactory.ServiceMgr.getManagedService(
					sDocServerKey,
					DOC_REPOSITORY_SERVICE, 
					docRepositorySpec,
					userUri,
					logonToken,
					connHelperFactory
					);
				
				// Create proxy for connection service
				m_docConnection = new _BlockingDocumentConnectionProxy(connection, i_configuration);
				// connHelperFactory only produces ConnectionServiceHelper instances, which
				// getInitService relies on to reach the current CORBA service.
				m_connServiceHelper = (ConnectionServiceHelper) connection.Helper;
			}
			catch (OCAFrameworkException ocafEx) {
				if (TRACER.IsWarnEnabled) {
					TRACER.Warn(
						"init(): srv=" + docRepositorySpec + " docID=" + m_getConnection.getDocumentId(),
						ocafEx
						);
				}
				// Only a service connection failure is reported as ErrorTryAgain, which lets
				// callers retry. Every other framework failure is reported as ErrorFailure.
				if (ocafEx is OCAFrameworkException.ServiceConnectionException) {
					throw new RASConnectionException(RASException.ErrorTryAgain,
													 ocafEx.getMessage(),
													 "RASLIB5005",
						                             "RASConnection.init() " + ocafEx.Detail, 
													 ocafEx);
				}
				throw new RASConnectionException(RASException.ErrorFailure,
												 ocafEx.getMessage(),
												 "RASLIB5006",
					                             "RASConnection.init() " + ocafEx.Detail,
												 ocafEx);
			}
			if (TRACER.DebugEnabled) {
				TRACER.Debug("EXIT: init()");
			}
		} // End init()

		/// <summary>
		/// Helper factory for repository access
		/// </summary>
		private class RepositoryHelperFactory : IHelperFactory {
			//
			// IHelperFactory implementation
			//
			public IStubHelper makeHelper() {
				return new RepositoryServiceHelper();
			}
		} // End class RepositoryHelperFactory
		
		/// <summary>
		/// Repository stub helper
		/// </summary>
		private class RepositoryServiceHelper : AbstractStubHelper, IStubHelper {
			//
			// Private data
			//
			private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(RepositoryServiceHelper));
			//
			// StubHelper implementation
			//
			public override object narrow (BusinessObjects.ThirdParty.OMG.CORBA.Object obj) {
				
				
				// Returned
				return BlockingDocumentConnectionRepositoryHelper.narrow (obj);
			} // End narrow()

			public override void release (object obj) {
				BlockingDocumentConnectionRepositoryOperations repository =
					(BlockingDocumentConnectionRepositoryOperations)obj;

				// Releasing a repository stub frees the remote repository object.
				repository.free();
			} // End release()				

			public BusinessObjects.ThirdParty.OMG.CORBA.Object getService(string svc, ServerSpec spec,
				string uri, string token) {
				return base.getService(svc, spec, uri, token);
			} // End getService()

			public override bool isRecoverable (System.Exception t) {
				

				// Returned
				return base.isRecoverable(t);
			} // End isRecoverable()

			/// <summary>
			/// Reported as not stateful to the service manager.
			/// </summary>
			public override bool isStateful () {
				

				// Returned
				return false;
			} // End isStateful()
		} // End class RepositoryServiceHelper

		/// <summary>
		/// Helper factory for connection access
		/// </summary>
		private class ConnectionHelperFactory : IHelperFactory {
			//
			// Private data
			//
			// Repository
			private readonly BlockingDocumentConnectionRepositoryOperations m_docConnRepos;
			// Get connection
			private readonly GetConnection m_getConnection;
			// Document stream
			private readonly Stream m_documentStream;
			// If not null the service to use on the next getService()
			private readonly BlockingDocumentConnection m_initService;
			// Serializer factory
			private readonly IServerSerializerFactory m_serializerFactory;
			//
			// Methods
			//
			/// <summary>
			/// Constructor
			/// </summary>
			public ConnectionHelperFactory(BlockingDocumentConnectionRepositoryOperations i_docConnRepos, 
				                           GetConnection i_getConnection,
										   Stream i_documentStream,
										   BlockingDocumentConnection i_initService,
										   IServerSerializerFactory i_serializerFactory) {
				m_docConnRepos = i_docConnRepos;
				m_getConnection = i_getConnection;
				m_documentStream = i_documentStream;
				m_initService = i_initService;
				m_serializerFactory = i_serializerFactory;
			} // End ConnectionHelperFactory()
			//
			// IHelperFactory implementation
			//
			public IStubHelper makeHelper() {
				IStubHelper helper = new ConnectionServiceHelper(
					m_docConnRepos, m_getConnection, m_documentStream, m_initService, 
					m_serializerFactory);

				return (ConnectionServiceHelper) helper;
			} // End makeHelper()
		} // End class ConnectionHelperFactory

		/// <summary>
		/// Connection stub helper
		/// </summary>
		private class ConnectionServiceHelper : AbstractStubHelper, IStubHelper {
			//
			// Private data
			//
			private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(ConnectionServiceHelper));
			// Repository
			private readonly BlockingDocumentConnectionRepositoryOperations m_docConnRepos;
			// Get connection
			private readonly GetConnection m_getConnection;
			// Document stream
			private readonly Stream m_documentStream;
			// Serialized get connection
			private string m_sGetConnection;
			// Server 
			private BlockingDocumentConnection m_service = null;
			// Use existing service or not
			private bool m_bUseExistingService = false;
			// Serializer factory
			private readonly IServerSerializerFactory m_serializerFactory;
			//
			// Methods
			//
			/// <summary>
			/// Constructor
			/// </summary>
			public ConnectionServiceHelper(BlockingDocumentConnectionRepositoryOperations i_docConnRepos, 
				                           GetConnection i_getConnection, 
										   Stream i_documentStream,
										   BlockingDocumentConnection i_initService,
										   IServerSerializerFactory i_serializerFactory) {
				m_docConnRepos = i_docConnRepos;
				m_getConnection = i_getConnection;
				m_documentStream = i_documentStream;
				m_serializerFactory = i_serializerFactory;
				m_service = i_initService;
				// Reuse is armed only when an existing service was supplied. A null init service
				// always goes through the repository.
				m_bUseExistingService = m_service != null;
			} // End ConnectionServiceHelper()

			/// <summary>
			/// Returns the cached CORBA object representing the document connection
			/// </summary>
			public BlockingDocumentConnection getCORBAService() {
				

				// Returned
				return m_service;
			} // End getCORBAService()
			
			public override object narrow (BusinessObjects.ThirdParty.OMG.CORBA.Object obj) {
				

				// Returned
				return BlockingDocumentConnectionHelper.narrow(obj);
			} // End narrow()

			public override void release (object obj) {
				BlockingDocumentConnectionOperations docConn = 
					(BlockingDocumentConnectionOperations)obj;

				// Releasing a connection stub frees the remote document connection.
				docConn.free();
			} // End release()

			public BusinessObjects.ThirdParty.OMG.CORBA.Object getService(string svc, ServerSpec spec, 
				string uri, string token) {
				//
				// Lazily create service and serialized get connection
				//
				if (m_bUseExistingService && m_service != null) {
					m_bUseExistingService = false;
				} else {
					// Lazily create serialized get connection if necessary
					if (m_sGetConnection == null) {
						// Serialize get connection
						IServerSerializer serializer = m_serializerFactory.createSerializer();
						m_getConnection.serialize(serializer);
						m_sGetConnection = serializer.SerializedString;
					}

					// Create connection
					if (m_docConnRepos == null) {
						TRACER.Assert(false, "m_docConnRepos is null");
						throw new RASConnectionException(RASException.ErrorFailure, 
														 RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL,
														  m_getConnection.getLocale()),
												         "RASLIB5033", "m_docConnRepos is null");
					}
					try {
						// Get connection
						BlockingDocumentConnectionHolder docConnHolder = 
							new BlockingDocumentConnectionHolder();

						byte[] arrDocument = null;

                        if (m_documentStream != null) 
                        {
                            // Get the bytes for the document stream
                            arrDocument = getBytesFromStream(
                                m_getConnection.getLocale(), m_documentStream);
                        }

						// When there is no document stream, the repository is given an empty array
						// rather than null.
						if (arrDocument == null) arrDocument = new byte[0];

						m_docConnRepos.getBlockingDocumentConnection(
							m_sGetConnection, arrDocument, docConnHolder);
						
						m_service = docConnHolder.value_Renamed;
					}
					catch (RASConnectionException rasEx) {
						// A RASConnectionException from reading the document is passed on as is,
						// so it keeps its RASLIB5003 code.
						throw rasEx;
					}
					catch (oca_abuse ocaEx) {
						if (TRACER.IsWarnEnabled) {
							TRACER.Warn("ConnectionServiceHelper.getService(): ", ocaEx);
						}
						throw new RASConnectionException(RASException.ErrorFailure, 
							                             RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL,
							                              m_getConnection.getLocale()),
							                             "RASLIB5002", ocaEx.Message);
					}
				}

				return m_service;
			} // End getService()

			public override bool isRecoverable (System.Exception t) {
				

				// Returned
				return base.isRecoverable(t);
			} // End isRecoverable()

			public override bool isStateful () {
				

				// Returned
				return false;
			} // End isStateful()

			/// <summary>
			/// Read all bytes from a stream
			/// </summary>
			/// <param name="i_locale">Locale</param>
			/// <param name="i_documentStream">Document stream</param>
			/// <returns>All bytes from a stream</returns>
			private byte[] getBytesFromStream(CultureInfo i_locale, Stream i_documentStream) 
			{
				try {
					BufferedStream stream = new BufferedStream(i_documentStream);

					// Reading the Length property requires a seekable stream. The buffer is sized
					// from the full length, but reading starts at the current position.
					byte[] arrBytes = new byte[stream.Length];
					int nBytesLeft =  (int) stream.Length;

                    int nPosInArray = 0;
                    int nBytesRead = 0;

                    // Read may return fewer bytes than asked for, so the loop continues until the
                    // length is covered. For example, a length of 10 may arrive as reads of 4 and
                    // then 6.
                    while (nBytesLeft > 0)
                    {
                        nBytesRead = stream.Read(arrBytes,
                                                 nPosInArray,
                                                 nBytesLeft);

                        // A zero-length read means the end of the stream was reached. The loop
                        // stops, and any unread tail of the buffer stays zero.
                        if (nBytesRead == 0) break;

                        nBytesLeft -=nBytesRead;
                        nPosInArray += nBytesRead;
                    }
					// Returned
					return arrBytes;
				}
				catch (IOException ioEx) {
					if (TRACER.IsWarnEnabled) {
						TRACER.Warn("ConnectionServiceHelper.getBytesFromStream(): ", ioEx);
					}
					throw new RASConnectionException(RASException.ErrorFailure, 
						                             RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_READ_DOCUMENT_FAILURE, 
						                              i_locale),
						                             "RASLIB5003" , 
						                             "Could not read document file: " + ioEx.Message,
													 ioEx);
				}
			} // End getBytesFromStream()
		} // End class ConnectionServiceHelper

		/// <summary>
		/// A RASConnectionInitService is a class that implements a dummy RASConnectionInitService.
		/// </summary>
		private class RASConnectionInitService : IRASConnectionInitService, IServerSerializable {
			//
			// Private constants
			// Class ID
			private const string CLASS_ID = "IS";
			// Service IOR
			private const string SERVICE_IOR = "I";
			//
			// Private data
			//
			// Service
			private BlockingDocumentConnection m_service;
			//
			// Constructors
			//
			public RASConnectionInitService(BlockingDocumentConnection i_service) {
				m_service = i_service;
			} // End RASConnectionInitService()
			public RASConnectionInitService(RASConnectionInitService i_initService) {
				m_service = i_initService.m_service;
			} // End RASConnectionInitService()
			/// <summary>
			/// Creates an instance without a service
			/// </summary>
			public RASConnectionInitService() {
			} // End RASConnectionInitService()
			//
			// Methods
			//
			/// <summary>
			/// Returns the service held by this instance
			/// </summary>
			public BlockingDocumentConnection getService() {
				

				// Returned
				return m_service;
			} // End getService()
			//
			// IServerSerializable implementation
			//
			public void serialize(IServerSerializer i_serializer) {
				// Set the class ID
				i_serializer.ObjectName = CLASS_ID;
				// Get the service IOR and set it to the serializer
				ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
				// The service is written as an IOR string so that deserialize can turn it back
				// into a live object through the ORB.
				string sServiceIOR = orb.object_to_string(m_service);
				i_serializer.setString(SERVICE_IOR, sServiceIOR);
			} // End serialize()
			//
			// IServerDeserializable implementation
			//
			public void deserialize(IServerDeserializer i_deserializer, 
				                    CultureInfo i_locale) {
				// Check the class ID
				if (!i_deserializer.ObjectName.Equals(CLASS_ID)) {
					if (TRACER.IsWarnEnabled) {
						TRACER.Warn("RASConnectionInitService.deserialize(): wrong class ID");
					}
					throw new SerializationException(
						RASException.ErrorInternal,
						RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale,
						                              i_deserializer.ObjectName),
						"RASLIB5010",
						"Wrong class ID"
						);
				}
				// Get the service IOR and get the service
				string sServiceIOR = i_deserializer.getString(SERVICE_IOR, i_locale);
				ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
				m_service = BlockingDocumentConnectionHelper.narrow(orb.string_to_object(sServiceIOR));
				// An IOR that does not resolve to a document connection is rejected rather than
				// stored as null.
				if (m_service == null) {
					if (TRACER.IsWarnEnabled) {
						TRACER.Warn("RASConnectionInitService.deserialize(): m_service is null");
					}
					throw new SerializationException(
						                             RASException.ErrorInternal,
						                             RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG,
						                              i_locale, SERVICE_IOR),
						                             "RASLIB5011",
						                             "Could not get service from IOR"
						                             );
				}
			} // End deserialize()
		} // End RASConnectionInitService
	} // End class RASConnection
}
