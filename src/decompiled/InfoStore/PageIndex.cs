/*
 * Records the first and last item IDs of one page of query results, along with the sort-key values
 * used to query from that page's start. isValid checks a freshly fetched page against the stored
 * IDs, comparing them with the first and last items of the result.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
    
	public class PageIndex
	{
        private static readonly ILogger LOG  = TraceManager.getLogger(typeof(PageIndex).FullName);
	    virtual public  System.Collections.IList QueryFilter
	    {
	        get
	        {
	            return this.m_queryFilter;
	        }
			
	    }
		private int m_firstItemID;
		private int m_lastItemID;
		private System.Collections.IList m_queryFilter;
		
        /// <summary>
        /// A null filter becomes a one-entry list holding SI_ID. The two-argument constructor
        /// instead leaves the filter null, and populatePageIndices uses it only for page one.
        /// </summary>
        public PageIndex(int firstItemID, int lastItemID, System.Collections.IList queryFilter)
		{
            LOG.assertLog((firstItemID >= 0), "First item ID must be non-negative.");
			LOG.assertLog((lastItemID >= 0), "Last item ID must be non-negative.");
            m_firstItemID = firstItemID;
			m_lastItemID = lastItemID;
			m_queryFilter = queryFilter;
			if (m_queryFilter == null)
			{
				m_queryFilter = new System.Collections.ArrayList();
				m_queryFilter.Add("SI_ID");
			}
		}
		
		public PageIndex(int firstItemID, int lastItemID)
		{
			LOG.assertLog((firstItemID >= 0), "First item ID must be non-negative.");
			LOG.assertLog((lastItemID >= 0), "Last item ID must be non-negative.");
			m_firstItemID = firstItemID;
			m_lastItemID = lastItemID;
			m_queryFilter = null;
		}

		/// <summary>
		/// Returns false for null or empty results, and also when either boundary ID differs from
		/// the one recorded when the index was built.
		/// </summary>
		public virtual bool isValid(IInfoObjects items)
		{
			LOG.assertLog(items != null, "Items must be present.");
			if (items == null)
				return false;

			int iCount = items.Count;
			if (iCount <= 0)
				return false;
			IInfoObject firstItem = items[0];
			IInfoObject lastItem = items[iCount - 1];
			int firstItemID = firstItem.ID;
			int lastItemID = lastItem.ID;
			if (m_firstItemID != firstItemID || m_lastItemID != lastItemID)
			{
				return false;
			}
			return true;
		}
	}
}
