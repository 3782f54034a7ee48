/*
 * Makes search service objects for the OCCA framework. MakeOcca builds a new SearchService for the
 * given server and security session on every call, and construction errors surface as the SDK
 * exceptions SearchService maps them to. Factory hands out one shared factory instance, created
 * lazily.
 */
using System;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Search
{
    public class SearchServiceFactory : IOccaFactory
    {
        /// <summary>
        /// IOccaFactory Factory
        /// </summary>
        public static SearchServiceFactory Factory
        {
	        get
	        {
                // The null check and creation happen under the lock, so concurrent first calls
                // create only one instance.
                lock (lock_Renamed)
                {
                    if (singleton == null)
                    {
                        singleton = new SearchServiceFactory();
                    }
                }
                return singleton;
	        }
        }
        
        /// <summary>
        /// Guards the lazy creation in Factory.
        /// </summary>
        private static object lock_Renamed = new Object();

        /// <returns>ISearchService occa</returns>
        public virtual System.Object MakeOcca(System.String svr, ISecuritySession session)
        {
            System.Object searchservice = null;

	        searchservice = new SearchService(svr, session);

	        return searchservice;
        }
        
        private static SearchServiceFactory singleton;
    }
}
