using System;
using System.IO;
using Property = BusinessObjects.Enterprise.Lib.Properties.Property;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using IInfoObjects = BusinessObjects.Enterprise.Infostore.IInfoObjects;
using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
using WireOb3Unpacker = BusinessObjects.Enterprise.OcaFramework.WireOb3Unpacker;

namespace BusinessObjects.Enterprise.Search
{
	/// <summary> The SearchResult class wraps an execute query result. It exposes accessors to the underlying
	/// PropertyBag, the documents, concepts, and name results as well as categories. In addition, it contains
	/// page information such as EstimatedPages, DocCount, and PageFactor.
	/// 
	/// The SearchResult class is the actual object populated and sent back accross network connections.
	/// </summary>
	public class SearchResult
	{
        /// <summary>
        /// Filled from SI_ESTIMATED_PAGES in the SI_HIT_PAGE_INFO bag.
        /// </summary>
        public virtual int EstimatedPages
        {
            get
            {
                return m_estimatedPages;
            }
        }
		
		/// <summary>Returns the total number of document(s) that matched the query. </summary>
		public virtual int TotalDocCount
		{
			get
			{
                return m_docsCount;
			}
			
		}
		
		/// <summary>Returns the total number of concept instances that matched the query.  </summary>
		public virtual int TotalInstCount
		{
			get
			{
                // Filled from SI_HIT_HITCOUNT, not from a field named for instances.
                return m_instCount;
			}
			
		}
		
		/// <summary>Return the page factor associated with this search result </summary>
		/// <returns> The associated zoom factor
		/// </returns>
		public virtual float PageFactor
		{
            get
            {
                // Stored as a double in the bag and narrowed to float, so digits beyond float
                // precision are lost.
                return m_pageFactor;
            }
		}
		
		/// <summary>Returns an IInfoObjects which contains IHitConcepts </summary>
		public virtual IInfoObjects HitObjects
		{
			get
			{
                // Built from the SI_HIT_DOCS sub-bag.
                return m_hitObjects;
			}
		}

        /// <summary>Returns an IInfoObjects which contain IHitDocuments </summary>
        public virtual IInfoObjects UniverseObjects
        {
            get
            {
                // Built from the SI_HIT_QUERIES sub-bag.
                return m_universeObjects;
            }
        }
		
		/// <summary>Returns the concept class property bag. </summary>
		public virtual PropertyBag CategoryBag
		{
			get
			{
                return m_categoryBag;
			}
		}
		
		/// <summary>Returns the name property bag </summary>
		public virtual PropertyBag SuggestionBag
		{
			get
			{
                return m_suggestionBag;
			}
		}
		
		/* =======================
		fields and attributes 
		======================= */
		
		//-----------------------------------------------------
		// attributes/ fields
		//-----------------------------------------------------
		private IInfoObjects m_hitObjects; // result container
		private IInfoObjects m_universeObjects; // documents to names result

        private PropertyBag m_categoryBag;

        private PropertyBag m_suggestionBag;

        private int m_estimatedPages;

        /// <summary>
        /// The constructor always calls extractPageInfo, so these initial zeros are always
        /// overwritten.
        /// </summary>
        private int m_docsCount = 0;

        private int m_instCount = 0;

        private float m_pageFactor;
		
		//-----------------------------------------------------
		// constructor
		//-----------------------------------------------------
		
		// creates a search result from a pure string 
		public SearchResult(ISecuritySession session, IPluginMgr pluginMgr, System.String hitsXrl)
		{
			// create the property bag
			PropertyBag xrlPropertyBag = getXRLPropertyBag(hitsXrl);
			// unpack the stereotype sub-propertybag, then use it to create the
			// container
            m_hitObjects = new SearchInfoObjects(session, pluginMgr, xrlPropertyBag.GetPropertyBag(PropertyIds.SI_HIT_DOCS));
            // Hit objects come from SI_HIT_DOCS and universe objects from SI_HIT_QUERIES. Both are
            // wrapped with the same session and plugin manager.
            m_universeObjects = new SearchInfoObjects(session, pluginMgr, xrlPropertyBag.GetPropertyBag(PropertyIds.SI_HIT_QUERIES));

            // Category and suggestion results are kept as raw sub-bags, with no wrapping.
            m_categoryBag = xrlPropertyBag.GetPropertyBag(PropertyIds.SI_HIT_CATEGORIES);

            // Added name propertybag 
            m_suggestionBag = xrlPropertyBag.GetPropertyBag(PropertyIds.SI_HIT_SUGGESTIONS);

            extractPageInfo(xrlPropertyBag);
		}
		
		private void  extractPageInfo(PropertyBag pb)
		{

            // All four page values are read from this one sub-bag, under the keys used below.
            PropertyBag pageInfo = pb.GetPropertyBag("SI_HIT_PAGE_INFO");
            m_estimatedPages = pageInfo.GetInt("SI_ESTIMATED_PAGES"); 
            m_docsCount = pageInfo.GetInt("SI_HIT_DOCCOUNT"); 
            m_instCount = pageInfo.GetInt("SI_HIT_HITCOUNT"); 
            m_pageFactor = (float)pageInfo.GetDouble("SI_PAGE_FACTOR"); 
		}
		
		// unpack the search results from XML format
		private PropertyBag getXRLPropertyBag(System.String hitsXrl)
		{
			// The input string is fed to a WireOb3Unpacker and unpacked into a new, empty bag.
			PropertyBag hitsPropertyBag = new PropertyBag();
			
			WireOb3Unpacker unpacker = new WireOb3Unpacker();
			unpacker.initialize(hitsXrl);
			hitsPropertyBag.unpack(unpacker);
			
			return hitsPropertyBag;
		}
		
		/* =============================
		other methods
		============================= */
		
		// utility method to encode the message whenever client
		// request a parse result that can be used to build up its
		// own InfoObjects
		// used by SearchService (Servlet wrapper)
		public static SearchResult fromXML(ISecuritySession session, IPluginMgr pluginMgr, System.String inputString)
		{
			// Returns null when construction throws IOException or SDKException, after tracing it
			// to standard error. Other exception types propagate to the caller.
			SearchResult result = null;
			try
			{
				result = new SearchResult(session, pluginMgr, inputString);
                return result;
			}
			catch (IOException io)
			{
                SupportClassSDK.WriteStackTrace(io, Console.Error);
			}
			catch (SDKException e)
			{
                SupportClassSDK.WriteStackTrace(e, Console.Error);
			}
			return null;
		}
	}
}
