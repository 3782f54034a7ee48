/*
 * Splits an info store query into pages of ItemsPerPage items and loads them one at a time. Each
 * page after the first is fetched with a condition requiring the sort keys to be at or past the
 * values of that page's first item. initialize must run first, because it creates the PagingState
 * that every page property and move method delegates to; setParameters then supplies the tables,
 * fields, search pattern and sort order. populatePageIndices turns a result set into PageIndex
 * entries. getPage builds a query from the current index, runs it through QuerySettings, and
 * retries when the returned page no longer matches its index.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
    using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
    using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
    using DateConversion = BusinessObjects.Enterprise.Lib.Conversion.DateConversion;
    using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
    using IProperties = BusinessObjects.Enterprise.Properties.IProperties;
    using IProperty = BusinessObjects.Enterprise.Properties.IProperty;

    public class PagingQuery:IPagingQuery, IPagingQueryBase
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(PagingQuery).FullName);
        private static readonly int DEFAULT_TOP_N = -1;
        private const string DEFAULT_TABLE = "";
        private const string DEFAULT_FIELDS = "";
        private const int INVALID_TOP_N = - 1;
        private const int INVALID_PAGE_NUMBER = - 1;
		private const int DEFAULT_TOPN = - 1;
		private const bool DEFAULT_COUNT = false;
		private const int DEFAULT_ITEMS_PER_PAGE = 1000;
		private const int DEFAULT_PAGES_PER_RANGE = 1;
		private const int MAX_RELOAD_RETRY = 2;
        private const string FIELD_DELIM = ",";
		private int m_itemsPerPage;
		private int m_pagesPerRange;
		internal IInfoStore m_infostore;
		internal System.String m_tables;
		internal System.String m_fields;
		internal int m_topN;
		internal SearchPattern m_searchPattern;
		internal SortType m_sortBy;
		internal PagingState m_loadedPagingState;
        /// <summary>
        /// Sort keys in query order: those from m_sortBy followed by SI_ID. This list always ends
        /// with SI_ID, which getImposePagingFilter relies on and asserts.
        /// </summary>
        private System.Collections.IList OrderByInfos
        {
            get
            {
                System.Collections.IList resList = new System.Collections.ArrayList();
				if (m_sortBy != null)
				{
					m_sortBy.GetSortByInfos(resList);
				}
				// Always add SI_ID by base class
				SortByInfo si = new SortByInfo("SI_ID", true);
				resList.Add(si);
				
				return resList;
            }
        }
		public virtual IInfoStore InfoStore
		{
			get
			{
				return m_infostore;
			}
			
		}
		public virtual string Tables
		{
			get
			{
				return m_tables;
			}
			
		}
		/// <summary>
		/// Comma-joined property names from OrderByInfos; for example, a sort on SI_NAME gives
		/// "SI_NAME,SI_ID".
		/// </summary>
		public virtual string OrderByFields
		{
			get
			{
				string result = DEFAULT_FIELDS;
				System.Collections.IList orderInfos = OrderByInfos;

                int iCount = orderInfos.Count;
                for(int iIndex = 0; iIndex < iCount; iIndex++)
                {
                    SortByInfo oOrderByInfo = orderInfos[iIndex] as SortByInfo;
                    int nLength = result.Length;
                    if (result.Length > 0)
                    {
                        result += FIELD_DELIM;
                    }
                    result += oOrderByInfo.PropertyName;
                }
				return result;
			}
			
		}
		/// <summary>
		/// Takes the sort's own clause text and appends SI_ID as the final tie-breaker; with no
		/// sort, or an empty clause, the result is just SI_ID.
		/// </summary>
		public virtual string OrderByClause
		{
			get
			{
				string result = DEFAULT_FIELDS;
				if (m_sortBy != null)
				{
					result = m_sortBy.OrderClause;
				}
				if (result.Length == 0)
				{
					result += "SI_ID";
				}
				else
				{
					result += FIELD_DELIM;
					result += "SI_ID";
				}
				return result;
			}
			
		}
		public virtual string WhereClause
		{
			get
			{
				string result;
				if (m_searchPattern == null)
				{
					result = DEFAULT_TABLE;
				}
				else
				{
					result = m_searchPattern.generateWhereClause();
				}
				return result;
			}

		}
		/// <summary>
		/// Zero or negative values throw InvalidArgumentException and leave the previous value in
		/// place; PagesPerRange below follows the same rule.
		/// </summary>
		public virtual int ItemsPerPage
		{
			get
			{
				return m_itemsPerPage;
			}
			set
			{
				if (value <= 0)
				{
					throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
				}
				m_itemsPerPage = value;
			}

		}
		public virtual int PagesPerRange
		{
			get
			{
				return m_pagesPerRange;
			}
			set
			{
				if (value <= 0)
				{
					throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
				}
				m_pagesPerRange = value;
			}

		}
        /// <summary>
        /// Returns INVALID_PAGE_NUMBER when the paging state cannot establish a current page. The
        /// setter rejects zero and negative values and passes any other value to the paging state.
        /// </summary>
        public virtual int CurrPageNumber
        {
            get
            {
				bool bEnsure = m_loadedPagingState.ensureCurrPage();
				int result;
				
				if (!bEnsure)
				{
					result = INVALID_PAGE_NUMBER;
				}
				else
				{
					result = m_loadedPagingState.getCurrPageNumber();
				}
				return result;
            }
            set
            {
				if (value <= 0)
				{
					throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
				}
				m_loadedPagingState.setCurrPageNumber(value);
			}

        }
		/// <summary>
		/// Each page and range query below first asks the state to ensure a current page or range.
		/// If that fails it reports false or INVALID_PAGE_NUMBER instead of asking the state.
		/// </summary>
		public virtual bool HasPrevPage
		{
			get
			{
				bool result;
				
				if (!m_loadedPagingState.ensureCurrPage())
				{
					result = false;
				}
				else
				{
					result = m_loadedPagingState.hasPrevPage();
				}
				
				return result;
			}

		}
		public virtual bool HasNextPage
		{
			get
			{
				bool result;
				
				if (!m_loadedPagingState.ensureCurrPage())
				{
					result = false;
				}
				else
				{
					result = m_loadedPagingState.hasNextPage();
				}
				
				return result;
			}

		}
		public virtual bool HasPrevRange
		{
			get
			{
				bool result;
				
				if (!m_loadedPagingState.ensureCurrRange())
				{
					result = false;
				}
				else
				{
					result = m_loadedPagingState.hasPrevRange();
				}
				
				return result;
			}

		}
		public virtual bool HasNextRange
		{
			get
			{
				bool result;
				
				if (!m_loadedPagingState.ensureCurrRange())
				{
					result = false;
				}
				else
				{
					result = m_loadedPagingState.hasNextRange();
				}
				
				return result;
			}

		}
		public virtual int RangeFirstPageNumber
		{
			get
			{
				int result;
				
				if (!m_loadedPagingState.ensureCurrRange())
				{
					result = INVALID_PAGE_NUMBER;
				}
				else
				{
					result = m_loadedPagingState.RangeFirstPageNumber;
				}
				
				return result;
			}

		}
		public virtual int RangeLastPageNumber
		{
            get
            {
				int result;
				
				if (!m_loadedPagingState.ensureCurrRange())
				{
					result = INVALID_PAGE_NUMBER;
				}
				else
				{
					result = m_loadedPagingState.RangeLastPageNumber;
				}
				
				return result;
			}

		}
        
        internal PagingQuery()
		{
		}
		private void  ResetLoadedPagingState()
		{
			m_loadedPagingState.reset();
		}
		// Escapes all '\'' with "''" in valueStr.
		private string valueEscape(string valueStr)
		{
            System.String result = DEFAULT_TABLE;
			char valueChar;

			{
				System.String tempString = valueStr;
				for (int index = 0; index < tempString.Length; index++)
				{
					valueChar = tempString[index];
					if (valueChar == '\uffff')
					{
						break;
					}
					if (valueChar == '\'')
					{
						result += "''";
					}
					else
					{
						result = result + valueChar;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The properties must be a PropertyBag, or the cast throws; DateConversion then formats
		/// the date as a query literal.
		/// </summary>
		private string getPropDate(IInfoObject item, System.String propertyName)
		{
			LOG.assertLog(item != null, "item should be present.");

			IProperties properties = item.Properties;
			System.DateTime propDateTime = ((PropertyBag) properties).GetDate(propertyName);

			//Format values like '1999-12-31 23:59:59'			
			return DateConversion.convertToQueryString(propDateTime, null);
		}
		
		/// <summary>
		/// The property value's ToString output becomes the filter value for non-date keys.
		/// </summary>
		private string getPropStr(IInfoObject item, System.String propertyName)
		{
			LOG.assertLog(item != null, "item should be present.");
			IProperties properties = item.Properties;
			IProperty prop = properties.GetProperty(propertyName);
			
			return prop.Value.ToString();
		}

		/// <summary>
		/// Sets the defaults of 1000 items per page and 1 page per range, plus the DEFAULT_TOP_N
		/// top-N value, and binds a fresh PagingState to this query. Must run before any page
		/// access.
		/// </summary>
		public virtual bool initialize(IInfoStore store)
		{
			m_infostore = store;
			m_tables = DEFAULT_TABLE;
            m_fields = DEFAULT_FIELDS;
			m_topN = DEFAULT_TOP_N;
			
			m_itemsPerPage = DEFAULT_ITEMS_PER_PAGE;
			m_pagesPerRange = DEFAULT_PAGES_PER_RANGE;
			
			m_loadedPagingState = new PagingState(this);
			
			return true;
		}

		public virtual int pagesPerRange()
		{
			return m_pagesPerRange;
		}

		public virtual int itemsPerPage()
		{
			return m_itemsPerPage;
		}

		/// <summary>
		/// Appends one PageIndex per page, with page boundaries following list positions. For 2500
		/// items at 1000 per page there are 3 pages, covering items 1-1000, 1001-2000 and
		/// 2001-2500.
		/// </summary>
		public virtual void  populatePageIndices(IInfoObjects items, System.Collections.IList pageIndices)
		{
			LOG.assertLog(items != null, "Items must be present");

		    int itemsCount = items.Count;
			LOG.assertLog(itemsCount > 0, "Items must be present");
			
			LOG.assertLog(m_itemsPerPage != 0, "m_itemsPerPage cannot be zero");
		    int pageCount = itemsCount/m_itemsPerPage;
		    if ((itemsCount%m_itemsPerPage) > 0)
		    {
		        pageCount++;
		    }
			LOG.assertLog(pageCount != 0, "Results must have at least one page");
			
			for (int i = 0; i < pageCount; i++)
			{
				int baseItemNum = i*m_itemsPerPage + 1;
				int lastItemNum = baseItemNum + m_itemsPerPage - 1;
                // Only a final partial page overruns; for 2500 items the last page ends at 2001 +
                // 2500 % 1000 - 1 = 2500.
                if (lastItemNum > itemsCount)
                {
					lastItemNum = baseItemNum + itemsCount % m_itemsPerPage - 1;
				}
				
				IInfoObject firstItem = items[baseItemNum - 1];
				IInfoObject lastItem = items[lastItemNum - 1];
				
				int firstItemID = firstItem.ID;
				int lastItemID = lastItem.ID;
				
				// Only the first page of an empty index list gets no filter, because page 1 is
				// fetched with the plain WHERE clause. Every other page stores the sort-key values
				// of its first item.
				if (i == 0 && pageIndices.Count == 0)
				{
					PageIndex pageIndex = new PageIndex(firstItemID, lastItemID);
					pageIndices.Add(pageIndex);
				}
				else
				{
					System.Collections.IList queryFilter = this.populatePageIndexFilter(firstItem);
					int count = queryFilter.Count;
	                LOG.assertLog(count > 0, "Start page-index filter must have at least one value");

				    string propValue = (string) queryFilter[count - 1];
					// The filter's last value is the SI_ID value, because OrderByInfos ends with
					// SI_ID.
					LOG.assertLog(propValue.Equals(firstItemID.ToString()), "Last value in start page index filter must be item ID");
					
					PageIndex pageIndex = new PageIndex(firstItemID, lastItemID, queryFilter);
					pageIndices.Add(pageIndex);
				}
			}
		}

        /// <summary>
        /// Reads the item's value for each key in OrderByInfos order, using the query-string form
        /// for dates and ToString for other values. The resulting list therefore lines up index by
        /// index with the sort keys.
        /// </summary>
        public virtual System.Collections.IList populatePageIndexFilter(IInfoObject item)
        {
			LOG.assertLog(item != null, "Items must be present");

            System.Collections.IList result = new System.Collections.ArrayList();
			System.Collections.IList orderInfos = OrderByInfos;

            int iCount = orderInfos.Count;
            for(int iIndex = 0; iIndex < iCount; iIndex++)
            {
                SortByInfo oOrderInfo = orderInfos[iIndex] as SortByInfo;
                string propValue = DEFAULT_TABLE;
                if (oOrderInfo.Date)
                {
                    propValue = getPropDate(item, oOrderInfo.PropertyName);
                }
                else
                {
                    propValue = getPropStr(item, oOrderInfo.PropertyName);
                }

                // for "string", just add that, no need to escape
                result.Add(propValue);
            }
			return result;
		}

		/// <summary>
		/// Builds a condition for rows on or past a page boundary in sort order. For keys A and
		/// SI_ID with filter values x and 42 and lastInclusive set, it yields (A op 'x' OR (A='x'
		/// AND SI_ID op=42)), where op is each key's compOp. Any search clause is prefixed and
		/// joined with AND.
		/// </summary>
		public virtual System.String getImposePagingFilter(System.Collections.IList pageIndexFilter, bool lastInclusive)
		{
			LOG.assertLog(pageIndexFilter != null && pageIndexFilter.Count > 0, "Page index filter must be present");
			string where_part = WhereClause;
			System.String sImposedFilter = new System.Text.StringBuilder().ToString();
			
			// search filter
			if (where_part.Length != 0)
			{
				sImposedFilter += where_part;
				sImposedFilter += " AND";
			}
			sImposedFilter += "(";
			System.String sClosedParenthesis = ")";
			
			// sort filter
			System.Collections.IList orderInfos = OrderByInfos;
			int orderSize = orderInfos.Count;
			LOG.assertLog(orderSize > 0, "Orderby info must be present");
            
			for (int i = 0; i < orderSize - 1; i++)
			{
				SortByInfo oOrderByInfo = (SortByInfo) orderInfos[i];
				if (i > 0)
				{
					sImposedFilter += " AND (";
					sClosedParenthesis += ")";
				}
				
				string sPropertyValue = (string) pageIndexFilter[i];
				// An empty value on a non-string key becomes "0" so the quoted literal can still
				// be compared; string keys get the DEFAULT_TABLE value instead.
				if (sPropertyValue.Length == 0)
				{
					if (oOrderByInfo.String == true)
					{
						sPropertyValue = DEFAULT_TABLE;
					}
					else
					{
						sPropertyValue = "0";
					}
				}
				//Wrap property value with single quotes...also escape proper value.
				System.String sPropertyValueWrapped = "\'";
				sPropertyValueWrapped += valueEscape(sPropertyValue);
				sPropertyValueWrapped += "\'";
				
				sImposedFilter += oOrderByInfo.PropertyName;
				sImposedFilter += oOrderByInfo.compOp();
				sImposedFilter += sPropertyValueWrapped;
				
				sImposedFilter += " OR (";
				sClosedParenthesis += ")";
				sImposedFilter += oOrderByInfo.PropertyName;
				sImposedFilter += "=";
				sImposedFilter += sPropertyValueWrapped;
			}
			
			int lastOrderByIndex = orderSize - 1;
			SortByInfo lastOrderStmt = (SortByInfo) orderInfos[lastOrderByIndex];
			
			LOG.assertLog((System.String.Compare(lastOrderStmt.PropertyName, "SI_ID", true) == 0), "Last orderby info must be SI_ID");
			if (lastOrderByIndex > 0)
			{
				sImposedFilter += " AND ";
			}
			sImposedFilter += lastOrderStmt.PropertyName + lastOrderStmt.compOp();
			if (lastInclusive)
			{
				sImposedFilter += "=";
			}
			// The SI_ID value is appended as stored, without the quotes and escaping applied to
			// the earlier keys.
			sImposedFilter = sImposedFilter + pageIndexFilter[lastOrderByIndex];
			sImposedFilter += sClosedParenthesis;
			
			return sImposedFilter;
		}

		/// <summary>
		/// propSet must be one of the four PropertySet values, and tables must be non-empty.
		/// m_tables is assigned before the emptiness check, so a rejected empty string still
		/// replaces the previous tables; a null tables throws at the Length check.
		/// </summary>
		public virtual void  setParameters(System.String tables, int propSet, SearchPattern pattern, SortType sortBy)
		{
			if (!(propSet == IPagingQueryBaseFields.PropertySet.AllProps
				||
				propSet == IPagingQueryBaseFields.PropertySet.DefaultProps
				||
				propSet == IPagingQueryBaseFields.PropertySet.ScheduleProps
				||
				propSet == IPagingQueryBaseFields.PropertySet.StandardProps))
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
			}
			
			m_tables = tables;
			if (m_tables.Length == 0)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
			}

			m_fields = QuerySettings.ToFields(propSet);
			m_searchPattern = pattern;
			m_sortBy = sortBy;
		}
		
		/// <summary>
		/// Loops until the fetched page's first and last IDs match its stored index. On a mismatch
		/// it resets the paging state, keeps the page number and queries again. With
		/// MAX_RELOAD_RETRY at 2, a third mismatching query breaks out and
		/// InvalidPagingIndexException is thrown.
		/// </summary>
		public virtual IInfoObjects getPage()
		{

			bool valid;
			LOG.assertLog(m_loadedPagingState != null, "Pagging state must exist.");

			int iLoadTimes = 0;
		    string where_part;
			while (true)
			{
				// When no current page can be established, an empty collection is returned rather
				// than an exception.
				valid = m_loadedPagingState.ensureCurrPage();
				if (!valid)
				{
					return m_infostore.NewInfoObjectCollection();
				}
                where_part = new System.Text.StringBuilder().ToString();
				PageIndex pageIndex = m_loadedPagingState.CurrPageIndex;
				// Page 1 uses only the search WHERE clause. Later pages add the boundary filter
				// with lastInclusive set, so the query starts at the page's first item itself.
				if (m_loadedPagingState.getCurrPageNumber() > 1)
				{
					where_part = getImposePagingFilter(pageIndex.QueryFilter, true);
				}
				else
				{
					where_part = WhereClause;
				}
				
				string orderByClause = OrderByClause;
				
				QuerySettings settings = new QuerySettings(m_infostore, m_tables, m_fields, where_part, orderByClause, m_itemsPerPage);
				if (settings == null)
				{
					throw new BusinessObjects.Enterprise.Exception.SDKException.UnexpectedException();
				}

                IInfoObjects items = settings.executeQuery();

                if (pageIndex.isValid(items))
                {
                    return items;
                }
				if (iLoadTimes >= MAX_RELOAD_RETRY)
				{
					break;
				}
				else
				{
					iLoadTimes++;
					int nCurrPageNumber = m_loadedPagingState.getCurrPageNumber();
					// reset clears the paging state, so the page number is saved first and set
					// back afterwards to retry the same page.
					m_loadedPagingState.reset();
					m_loadedPagingState.setCurrPageNumber(nCurrPageNumber);
				}
			}
			
			LOG.error("Could not reload valid page indices after " + MAX_RELOAD_RETRY);
			throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidPagingIndexException();
		}
		
		/// <summary>
		/// Uses the same retry loop as getPage() but fills the caller's collection. When no current
		/// page exists, it initializes outObjs empty with the store's security session and returns
		/// it.
		/// </summary>
		internal virtual IInfoObjects getPage(AbstractInfoObjects outObjs)
		{
			bool valid;
			LOG.assertLog(m_loadedPagingState != null, "Pagging state must exist.");

			int iLoadTimes = 0;
			while (true)
			{
				valid = m_loadedPagingState.ensureCurrPage();
				if (!valid)
				{
					outObjs.initialize(((InfoStore) m_infostore).SecuritySession, m_infostore);
					return outObjs;
				}
                string where_part = new System.Text.StringBuilder().ToString();
				PageIndex pageIndex = m_loadedPagingState.CurrPageIndex;
				if (m_loadedPagingState.getCurrPageNumber() > 1)
				{
					where_part = getImposePagingFilter(pageIndex.QueryFilter, true);
				}
				else
				{
					where_part = WhereClause;
				}

				string orderByClause = OrderByClause;
				
				QuerySettings settings = new QuerySettings(m_infostore, m_tables, m_fields, where_part, orderByClause, m_itemsPerPage);
				if (settings == null)
				{
					throw new BusinessObjects.Enterprise.Exception.SDKException.UnexpectedException();
				}

				IInfoObjects items = settings.executeQuery(outObjs);

				if (pageIndex.isValid(items))
				{
					return items;
				}
				if (iLoadTimes >= MAX_RELOAD_RETRY)
				{
					break;
				}
				else
				{
					iLoadTimes++;
					int nCurrPageNumber = m_loadedPagingState.getCurrPageNumber();
					m_loadedPagingState.reset();
					m_loadedPagingState.setCurrPageNumber(nCurrPageNumber);
				}
			}
			
			LOG.error("Could not reload valid page indices after " + MAX_RELOAD_RETRY);
			throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidPagingIndexException();
		}
		
		/// <summary>
		/// Restores the defaults set by initialize and drops the search pattern and sort. It resets
		/// the existing paging state rather than creating a new one, so initialize must have run
		/// first.
		/// </summary>
		public virtual void  clear()
		{
		    m_tables = DEFAULT_TABLE;
            m_fields = DEFAULT_FIELDS;
			m_topN = DEFAULT_TOPN;
			m_searchPattern = null;
			m_sortBy = null;

			m_itemsPerPage = DEFAULT_ITEMS_PER_PAGE;
			m_pagesPerRange = DEFAULT_PAGES_PER_RANGE;
						
			m_loadedPagingState.reset();
		}

		/// <summary>
		/// The move methods only change the paging state; the next getPage call fetches the page it
		/// then points at.
		/// </summary>
		public virtual void  moveToFirstPage()
		{
			m_loadedPagingState.moveFirstPage();
		}

		public virtual void  moveToLastPage()
		{
			m_loadedPagingState.moveLastPage();
		}

		public virtual void  moveToPreviousPage()
		{
			m_loadedPagingState.movePreviousPage();
		}

		public virtual void  moveToNextPage()
		{
			m_loadedPagingState.moveNextPage();
		}

		public virtual void  moveToPreviousRange()
		{
			m_loadedPagingState.movePreviousRange();
		}

		public virtual void  moveToNextRange()
		{
			m_loadedPagingState.moveNextRange();
		}
	}
}
