/*
 * Gives clients a search engine reached through the service manager. Each public operation gets a
 * command object from the CommandFactory, fills it, sends its text through the proxy's pleaseDoIt,
 * and strips the reply with CommandFactory.parserResult. Overloads that return a SearchResult then
 * turn that reply into a SearchResult. init wires the state in order: managed-service handler, the
 * proxy over it, a command factory built from the session ID, and the plug-in manager that
 * SearchResult.fromXML needs. The nested helper factory tells the service manager how to narrow
 * and recover the remote object.
 */
using System;

using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Framework.Internal;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Search
{
    public class SearchService : ISearchService
    {
        /// <summary>
        /// Helper factory used by stub to retrieve a managed service from service mgr.
        /// </summary>
        private class SearchEngineHelperFactory : IHelperFactory
        {
            /// <summary>
            /// Returns a new StubHelper on each call.
            /// </summary>
            public virtual IStubHelper makeHelper()
            {
	            return new StubHelper();
            }

            private class StubHelper : AbstractStubHelper
            {
	            public virtual bool Stateful
	            {
		            get
		            {
		                return true;
		            }
		
	            }

	            /// <summary>
	            /// Converts a raw CORBA reference to the search interface through ISearchHelper.
	            /// </summary>
	            public override System.Object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed)
	            {
		            return ISearchHelper.narrow(object_Renamed);
	            }
	
	            /// <summary>
	            /// Empty, so nothing is done on the client side when the framework releases the
	            /// object.
	            /// </summary>
	            public override void release(System.Object object_Renamed)
	            {
	            }
	
	            /// <summary>
	            /// OBJECT_NOT_EXIST is never treated as recoverable, because the remote object no
	            /// longer exists. Every other exception defers to the base class rule.
	            /// </summary>
	            public override bool isRecoverable(System.Exception t)
	            {
	                bool recoverable;
	                if (t is BusinessObjects.ThirdParty.OMG.CORBA.OBJECT_NOT_EXIST)
	                {
	                    recoverable = false;
	                }
	                else
	                {
	                    recoverable = base.isRecoverable(t);
	                }
	                return recoverable;
	            }
            }
        }

        /// <summary>
        /// Singleton instance of SearchEngineHelperFactory to be used by all instances
        /// of the SearchService. 
        /// </summary>
        private static readonly IHelperFactory s_helperFactory = new SearchEngineHelperFactory();

        /// <summary>
        /// Passed to SearchResult.fromXML when replies are turned into result objects; set in init.
        /// </summary>
        private IPluginMgr m_pluginMgr;
        private ISecuritySession m_session;
        /// <summary>
        /// Managed service from the service manager. The proxy wraps it, and ServerName reads the
        /// server spec from it.
        /// </summary>
        private IManagedService m_handler;
        private ISearchOperations m_stub;

        /// <summary>
        /// Creates command objects by id. It is built in init with the session ID.
        /// </summary>
        internal CommandFactory factory;

        /// <summary>
        /// Failures in init arrive as OCAFrameworkException and are mapped through SDKException.map
        /// before leaving the constructor.
        /// </summary>
        internal SearchService(string svr, ISecuritySession session)
        {
            try
            {
                init(svr, session);
            }
            catch (OCAFrameworkException e)
            {
                throw SDKException.map(e);
            }
        }

        /// <summary>
        /// A null session yields a null service rather than an exception. Otherwise the session
        /// must also be an IEnterpriseSessionSecurity, because its security session is read through
        /// that cast. A new factory and a new SearchService are made on each call.
        /// </summary>
        public static ISearchService GetService(IEnterpriseSession session)
        {
	        ISearchService service; 
	        if (session == null)
	        {
	            service = null;
	        }
            else
            {
                SearchServiceFactory factory = new SearchServiceFactory();
                service = (SearchService) factory.MakeOcca(session.CmsName, ((IEnterpriseSessionSecurity) session).SecuritySession);
            }
            return service;
        }

        /// <summary>
        /// Builds the security session from the four strings, then follows the same factory path as
        /// the session overload.
        /// </summary>
        public static ISearchService GetService(string CMSName, string sessionURI, string token, string clusterName)
        {
            ISecuritySession securitySession = BusinessObjects.Enterprise.Security.Internal.SecurityFactory.Factory.makeSecuritySession(CMSName, sessionURI, token, clusterName);
	        SearchServiceFactory factory = new SearchServiceFactory();
	        return (SearchService) factory.MakeOcca(CMSName, securitySession);
        }

        public virtual System.String index()
        {
            return index(false);
        }
        
        /// <summary>
        /// Sends a MakeIndexCommand and returns the parsed reply text. The asynchronous flag
        /// travels only inside the command text.
        /// </summary>
        public virtual System.String index(bool asynchronous)
        {
            MakeIndexCommand command = (MakeIndexCommand) factory.createCommand(MakeIndexCommand.id);
            command.asynchronous = asynchronous;
            
            System.String answer = pleaseDoIt(command.ToString());
            return CommandFactory.parserResult(answer);
        }
        
        /// <summary>
        /// Core of the SearchOptions overloads. begin is fixed at 0, and a null options falls back
        /// to defaultSearchOptions, whose MaxInstances and qualifiers fill the command.
        /// </summary>
        private System.String search(System.String query, System.String[] categories, System.String format, int page, int pageSize, float pageFactor, SearchOptions options)
        {
            ExecuteSearchCommand command = (ExecuteSearchCommand) factory.createCommand(ExecuteSearchCommand.id);
            command.queryString = query;
            command.format = format;
            command.categories = categories;
            command.begin = 0;
            command.page = page;
            command.pageSize = pageSize;
            command.pageFactor = pageFactor;

            if (options == null)
            {
                options = defaultSearchOptions();
            }

            command.maxInstances = options.MaxInstances;
            command.qualifiers = options.qualifiers();
            
            System.String answer = pleaseDoIt(command.ToString());
            return CommandFactory.parserResult(answer);
        }

        public SearchOptions defaultSearchOptions()
        {
            return new SearchOptions(this);
        }

        /// <summary>
        /// Same fields as the private overload but without options: maxInstances is fixed at 5 and
        /// no qualifiers are set.
        /// </summary>
        public virtual System.String search(System.String query, System.String[] categories, System.String format, int page, int pageSize, float pageFactor)
        {
            ExecuteSearchCommand command = (ExecuteSearchCommand) factory.createCommand(ExecuteSearchCommand.id);
            command.queryString = query;
            command.format = format;
            command.categories = categories;
            command.begin = 0;
            command.page = page;
            command.pageSize = pageSize;
            command.pageFactor = pageFactor;
            command.maxInstances = 5;

            System.String answer = pleaseDoIt(command.ToString());
            return CommandFactory.parserResult(answer);
        }
        
        public virtual System.String search(System.String query, System.String format)
        {
            // Delegates with an empty category array, begin 0 and nb 0.
            return search(query, new System.String[0], format, 0, 0);
        }
        
        /// <summary>
        /// begin and nb fill begin and page, while pageSize is fixed at 50, pageFactor at -1 and
        /// maxInstances at 5. For example begin 10 and nb 2 send begin=10, page=2, pageSize=50.
        /// </summary>
        public virtual System.String search(System.String query, System.String[] categories, System.String format, int begin, int nb)
        {
            ExecuteSearchCommand command = (ExecuteSearchCommand) factory.createCommand(ExecuteSearchCommand.id);
            command.queryString = query;
            command.format = format;
            command.categories = categories;
            command.begin = begin;
            command.page = nb;
            command.pageSize = 50;
            command.pageFactor = -1.0f;
	        command.maxInstances = 5;

            System.String answer = pleaseDoIt(command.ToString());
            return CommandFactory.parserResult(answer);
        }
        
        public virtual SearchResult search(System.String query, System.String[] categories)
        {
            ExecuteSearchCommand command = (ExecuteSearchCommand) factory.createCommand(ExecuteSearchCommand.id);
            command.queryString = query;
            // Only this overload replaces null categories with an empty array.
            command.categories = (categories != null) ? categories : new String[] { };
            command.format = "";
            command.begin = 0;
            command.page = 0;
            command.pageSize = 50;
            command.pageFactor = - 1.0f;
            command.maxInstances = 5;
            
            System.String answer = pleaseDoIt(command.ToString());
            
            // The parsed reply is read as XML, with the session and plug-in manager used to build
            // the result.
            return SearchResult.fromXML(m_session, m_pluginMgr, CommandFactory.parserResult(answer));
        }
        
        public SearchResult search(System.String query, System.String[] categories, int page, int pageSize, float pageFactor)
        {
            // Uses a fresh default SearchOptions bound to this service.
            return search(query, categories, page, pageSize, pageFactor, defaultSearchOptions());
        }
        
        public SearchResult search(System.String query, System.String[] categories, int page, int pageSize, float pageFactor, SearchOptions options)
        {
            // Passes an empty format, the same value the other SearchResult overload sends before
            // reading the reply as XML.
            System.String xml = search(query, categories, "", page, pageSize, pageFactor, options);
            return SearchResult.fromXML(m_session, m_pluginMgr, xml);
        }

        // ####################################### //
        //
        // Internal methods
        //
        // ####################################### //

        private void init(string svr, ISecuritySession session)
        {
            m_session = session;
            // The handler must exist before the proxy is built over it in the next step. The
            // session's APS name, cluster, user URI and logon token are passed along to locate the
            // remote service.
            m_handler = ServiceMgrFactory.ServiceMgr.getManagedService("NO_ID", "SearchService", new ServerSpec(svr, "Search Engine", session.APSName, session.ClusterName), session.UserUri, session.LogonToken, s_helperFactory);
            m_stub = new _ISearchProxy(m_handler);
            factory = new ClientCommandFactory(session.SessionID);
            // The plug-in manager comes from the PluginDistribution OCCA factory for the same
            // server and session.
            m_pluginMgr = (IPluginMgr) OCCAMgrFactory.OCCAMgr.getOCCAFactory("PluginDistribution").MakeOcca(svr, session);
        }

        private System.String pleaseDoIt(System.String request)
        {
            System.String answer;
            try
            {
                // Every command goes through here. An oca_abuse is written with its stack trace to
                // standard error and rethrown as SearchServiceException with UNKNOWN_ERROR and the
                // abuse details as its message; other exceptions pass through.
                answer = m_stub.pleaseDoIt(request);
            }
            catch (oca_abuse _ex)
            {
                SupportClassSDK.WriteStackTrace(_ex, Console.Error);
                throw new SearchServiceException(SearchServiceException.UNKNOWN_ERROR, _ex.details);
            }
            return answer;
        }

        #region ### Create Document Command ###

        /// <summary>
        /// Creates a nex document from the Universe CUID in parameter
        /// </summary>
        public string CreateDocument(CreateDocumentRequest request)
        {
            // Copies the request's fields, including its result, filter and filter-value object
            // lists, into the command and returns the parsed reply.
            CreateDocumentCommand command = (CreateDocumentCommand) factory.createCommand(CreateDocumentCommand.id);

            command.m_cuid = request.UniverseCUID;
            command.m_title = request.Title;
            command.m_autorun = request.AutoRun;
            command.m_autodrill = request.AutoDrill;

            command.m_resultObjects =  request.m_resultObjects;
            command.m_filterObjects = request.m_filterObjects;
            command.m_filterValuesObjects = request.m_filterValuesObjects;

            string answer = pleaseDoIt(command.ToString());
            return CommandFactory.parserResult(answer);
        }

        public CreateDocumentRequest NewCreateDocumentRequest()
        {
            return new CreateDocumentRequest(this);
        }

        #endregion

        public string ServerName
        {
	        get
	        {
		        String name;
		        // Null when no handler is set; otherwise the name of the server the managed
		        // service reports.
		        if (m_handler != null)
		        {
		            name = m_handler.getSvr().Name;
		        }
	            else
	            {
	                name = null;
	            }
	            return name;
	        }
        }
    }
}
