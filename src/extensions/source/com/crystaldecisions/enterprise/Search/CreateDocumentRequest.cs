using System;
using System.Collections;
using Property = BusinessObjects.Enterprise.Lib.Properties.Property;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using IPersistInfoObject = BusinessObjects.Enterprise.Infostore.Internal.IPersistInfoObject;
using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
using IInfoObjects = BusinessObjects.Enterprise.Infostore.IInfoObjects;
using IPluginInfo = BusinessObjects.Enterprise.Plugin.IPluginInfo;
using IInfoObject = BusinessObjects.Enterprise.Infostore.IInfoObject;
using InfoObject = BusinessObjects.Enterprise.Infostore.Internal.InfoObject;
using info_wire_ob3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3;
using Log = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

namespace BusinessObjects.Enterprise.Search
{
	
	/// <summary> CreateDocumentRequest provides help populating CreateDocumentCommand </summary>
	public class CreateDocumentRequest
	{
        /// <summary>
        /// Service that carries out perform. It is set once, by the internal constructor.
        /// </summary>
        private SearchService m_service;
		
        /// <summary>
        /// With these defaults, a request that never sets them sends an empty cuid and title and
        /// both flags false.
        /// </summary>
        private System.String m_cuid = "";
        private System.String m_title = "";
        private System.Boolean m_bAutoRun = false;
        private System.Boolean m_bAutoDrill = false;

        /// <summary>
        /// Entry n of m_filterObjects pairs with entry n of m_filterValuesObjects. addFilter is the
        /// only method here that adds to them, and it adds to both.
        /// </summary>
        internal System.Collections.ArrayList m_resultObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

        /// <summary>List of filters </summary>
        internal System.Collections.ArrayList m_filterObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

        /// <summary>List of filter values </summary>
        internal System.Collections.ArrayList m_filterValuesObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

        /// <summary> Request is instantiated by the public SearchService API method</summary>
		internal CreateDocumentRequest(SearchService service)
		{
            m_service = service;
        }
		/* =============================
		* public method
		* =============================*/
		
		/// <summary>Returns Universe CUID </summary>
        public virtual string UniverseCUID
        {
            set { m_cuid = value; }
            get
            {
                return m_cuid;
            }
        }

        /// <summary>Returns document title </summary>
        public virtual System.String Title
        {
            set { m_title = value; }
            get
            {
                return m_title;
            }
        }

        /// <summary>Element AutoRun </summary>
        public virtual bool AutoRun
        {
            set { m_bAutoRun = value; }
            get
            {
                return m_bAutoRun;
            }
        }

        /// <summary>Gets autodrill </summary>
        public virtual bool AutoDrill
        {
            set { m_bAutoDrill = value; }
            get
            {
                return m_bAutoDrill;
            }
        }

        /// <summary>
        ///      Adds a result object/column.
        /// </summary>
        /// <param name="name">name of the result object/column</param>
        public virtual void addResultObjectName(System.String name)
        {
            // Null and duplicate names are accepted and kept in the order added.
            this.m_resultObjects.Add(name);
        }

        /// <summary>
        /// Adds a filter for the entire document.
        /// </summary>
        /// <param name="objectName">name of the filter object.</param>
        /// <param name="values">array of filter values</param>
        public virtual void addFilter(System.String objectName, System.String[] values)
        {
            // These two Adds must stay together. Adding to only one list would shift every later
            // filter onto the wrong values.
            m_filterObjects.Add(objectName);
            // The array is stored by reference, so later changes to the caller's array appear in
            // what is serialized.
            m_filterValuesObjects.Add(values);
        }

        /// <summary> Places call to populate a search request to the SearchService. </summary>
		/// <returns> New document CUID
		/// </returns>
		public virtual System.String perform()
		{
            // Nothing here clears the accumulated settings, so a second call passes the same lists
            // and values again.
            return m_service.CreateDocument(this);
		}
	}
}
