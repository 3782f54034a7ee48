/*
 * Tracks a current page and a current range over results that are loaded lazily, one range of
 * PagesPerRange pages at a time, with each range fetched by a single query for ItemsPerPage ×
 * PagesPerRange items. Page and range numbers are 1-based, and -1 marks them as unset until
 * ensureCurrPage or ensureCurrRange normalizes them. Those two methods load ranges on demand
 * through loadNextRange and clamp the numbers to what is actually loaded. When a query reports
 * more results than it returned, loadNextRange keeps a filter built from the last object, and the
 * next load uses it as its where clause. The has and move methods all go through the ensure
 * methods, and reset clears all of this state.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
    using System;
    using System.Collections;
    using System.Text;
    using BusinessObjects.Enterprise.Exception;
    using BusinessObjects.Enterprise.Lib.Tracing;

    /// <summary>
    /// A PagingState instance should be used by an instance of InfoView to
    /// manage and provide page index information.  It should not be created
    /// by anything else.
    /// </summary>
    public class PagingState {
        public virtual PageIndex CurrPageIndex {
            get {
                LOG.assertLog(
                    m_currPageNumber >= 0
                    && m_currPageNumber < m_pageIndices.Count,
                    "Current page number is invalid.");
                // Page numbers are 1-based, so page 1 is read from list slot 0.
                return (PageIndex)m_pageIndices[(m_currPageNumber - 1)];
            }
        }

        public virtual int CurrRangeNumber {
            get {
                return m_currRangeNumber;
            }
            set {
                m_currRangeNumber = value;
            }
        }

        internal virtual int RangeFirstPageNumber {
            get {
                // For example, range 3 with 10 pages per range starts at page (2 × 10) + 1 = 21.
                return ((m_currRangeNumber - 1) * m_pagingQuery.PagesPerRange) + 1;
            }
        }

        internal virtual int RangeLastPageNumber {
            get {
                // Range 3 with 10 pages per range would end at page 30, but if only 25 pages are
                // loaded the result is clamped to 25.
                int result = RangeFirstPageNumber + m_pagingQuery.PagesPerRange - 1;
                int maxPagesLoaded = m_pageIndices.Count;
                if (result > maxPagesLoaded) {
                    result = maxPagesLoaded;
                }
                return result;
            }
        }

        public PagingState(PagingQuery pagingQuery) {
            // Both numbers start unset; the first ensure call turns them into 1.
            m_currRangeNumber = INVALID_RANGE_NUMBER;
            m_currPageNumber = INVALID_PAGE_NUMBER;
            m_pagingQuery = pagingQuery;
            m_pageIndices = new ArrayList();
            m_morePageIndicesFilter = new ArrayList();
        }

        public virtual bool hasMorePageIndices() {
            // A non-empty filter means the last query reported a ResultSize larger than the number
            // of objects it returned, so another range can still be fetched.
            return m_morePageIndicesFilter.Count > 0;
        }

        public virtual int getCurrPageNumber() {
            return m_currPageNumber;
        }

        /// <summary>
        /// Sets the current page number.
        /// </summary>
        internal virtual void setCurrPageNumber(int value) {
            m_currPageNumber = value;
        }

        public virtual bool hasPrevPage() {
            return m_currPageNumber > 1;
        }

        public virtual bool hasNextPage() {
            bool result = true;
            // This may load ranges and clamp m_currPageNumber before the comparison below, and it
            // returns false when nothing could be loaded.
            result = ensureCurrPage();
            if (!result) {
                return result;
            }

            int lastPage = RangeLastPageNumber;
            if (m_currPageNumber < lastPage) {
                return true;
            } else if (m_currPageNumber == lastPage) {
                return hasNextRange();
            } else {
                return false;
            }
        }

        public virtual int numOfRangesLoaded() {
            int numPagesLoad = m_pageIndices.Count;
            // This is a ceiling division: 25 pages at 10 per range gives 2 full ranges, and the
            // remainder of 5 makes it 3.
            int result = numPagesLoad / m_pagingQuery.PagesPerRange;
            if ((numPagesLoad % m_pagingQuery.PagesPerRange) > 0) {
                result++;
            }
            return result;
        }

        internal virtual bool hasPrevRange() {
            return m_currRangeNumber > 1;
        }

        internal virtual bool hasNextRange() {
            bool result = true;
            result = ensureCurrRange();
            if (!result) {
                return result;
            }

            // Reaching this point means ensureCurrRange left m_currRangeNumber at 1 or more.
            int numRangesLoaded = numOfRangesLoaded();
            if (numRangesLoaded <= 0) {
                return false;
            }

            if (m_currRangeNumber < numRangesLoaded) {
                return true;
            } else {
                // On the last loaded range, a further range exists only if a continuation filter
                // is pending.
                return hasMorePageIndices();
            }
        }

        internal virtual bool loadNextRange() {
            bool result = true;
            result = hasMorePageIndices();
            // The very first load, when nothing is loaded yet, always runs the query; later loads
            // run only if a continuation filter exists.
            if (numOfRangesLoaded() > 0 && !result) {
                return false;
            }

            result = true;
            // Ready to execute the query.
            int numOfItems = m_pagingQuery.ItemsPerPage
                * m_pagingQuery.PagesPerRange;

            string query_table = m_pagingQuery.Tables;
            string query_fields = m_pagingQuery.OrderByFields;
            string query_orderBy = m_pagingQuery.OrderByClause;
            string query_whereClause = new StringBuilder().ToString();

            // A continuation query replaces the query's own where clause with one built from the
            // saved filter values.
            if (m_morePageIndicesFilter.Count > 0) {
                query_whereClause = m_pagingQuery.getImposePagingFilter(
                    m_morePageIndicesFilter, false);
            }
            else {
                query_whereClause = m_pagingQuery.WhereClause;
            }

            IInfoStore iStore = m_pagingQuery.InfoStore;
            if (iStore == null) {
                throw new SDKException.UnexpectedException();
            }
            QuerySettings qSettings = new QuerySettings(
                iStore, query_table, query_fields,
                query_whereClause, query_orderBy, numOfItems);

            if (qSettings == null) {
                throw new SDKException.UnexpectedException();
            }

            IInfoObjects objs = qSettings.executeQuery();
            int numOfObjs = ((ICollection)objs).Count;
            // An empty result leaves the loaded pages and the filter unchanged.
            if (numOfObjs == 0) {
                return false;
            }

            // Load the objects into the page indices.
            m_pagingQuery.populatePageIndices(objs, m_pageIndices);
            LOG.assertLog(
                m_pageIndices.Count >= 0
                && m_currPageNumber < m_pageIndices.Count,
                "Current page number is invalid.");
            // The filter is cleared first, so if ResultSize does not exceed the returned count,
            // hasMorePageIndices becomes false and loading stops.
            m_morePageIndicesFilter.Clear();
            int rs = objs.ResultSize;
            if (rs > numOfObjs) {
                // Prepare for the next round.
                IInfoObject last = objs[numOfObjs - 1];
                m_morePageIndicesFilter = m_pagingQuery.populatePageIndexFilter(
                    last);
                LOG.assertLog(
                    (m_morePageIndicesFilter.Count >= 0),
                    "Page-index filter must have at least one value.");
            }
            return true;
        }

        internal virtual bool ensureCurrRange() {
            bool result = true;
            // An unset range number is treated as range 1.
            if (m_currRangeNumber < 1) {
                m_currRangeNumber = 1;
            }

            // Load ranges until the current range is available.
            int numRangesToLoad = (m_currRangeNumber - numOfRangesLoaded());
            for (int i = 0; i < numRangesToLoad; i++) {
                result = loadNextRange();
                if (!result) {
                    break;
                }
            }

            int numRangesLoaded = numOfRangesLoaded();
            // Clamp to the ranges actually loaded; if none are loaded this becomes 0 and the
            // method returns false.
            if (m_currRangeNumber > numRangesLoaded) {
                m_currRangeNumber = numRangesLoaded;
            }
            return (m_currRangeNumber >= 1);
        }

        internal virtual bool ensureCurrPage() {
            bool result = true;
            if (m_currPageNumber < 1) {
                m_currPageNumber = 1;
            }

            // First, ensure that the range holding the current page is loaded.
            m_currRangeNumber = (
                ((m_currPageNumber - 1) / m_pagingQuery.PagesPerRange) + 1);

            result = ensureCurrRange();
            if (!result) {
                // The page is marked unset when its range cannot be loaded.
                m_currPageNumber = INVALID_PAGE_NUMBER;
                return false;
            }

            // Then, ensure that we have a valid page number.
            int lastPageOfRange = RangeLastPageNumber;
            // A page past the end of a partly filled last range is pulled back to that range's
            // last page.
            if (m_currPageNumber > lastPageOfRange) {
                m_currPageNumber = lastPageOfRange;
            }
            return (m_currPageNumber >= 1);
        }

        internal virtual void reset() {
            m_pageIndices.Clear();
            m_morePageIndicesFilter.Clear();
            m_currRangeNumber = INVALID_RANGE_NUMBER;
            m_currPageNumber = INVALID_PAGE_NUMBER;
        }

        internal virtual bool moveFirstPage() {
            m_currPageNumber = 1;
            return ensureCurrPage();
        }

        internal virtual bool movePreviousPage() {
            if (!hasPrevPage()) {
                return false;
            }
            m_currPageNumber--;
            return ensureCurrPage();
        }

        internal virtual bool movePreviousRange() {
            bool result = true;
            if (!hasPrevRange()) {
                return false;
            }

            // After stepping back a range, the current page becomes the last page of that range.
            m_currRangeNumber--;
            result = ensureCurrRange();
            if (!result) {
                return result;
            }

            m_currPageNumber = RangeLastPageNumber;
            return true;
        }

        internal virtual bool moveNextRange() {
            bool result = true;
            result = hasNextRange();
            if (!result) {
                return result;
            }

            m_currRangeNumber++;
            result = ensureCurrRange();
            if (!result) {
                return result;
            }

            // After stepping forward a range, the current page becomes the first page of that
            // range.
            m_currPageNumber = RangeFirstPageNumber;
            return true;
        }

        internal virtual bool moveNextPage() {
            bool result = true;
            result = hasNextPage();
            if (!result) {
                return result;
            }

            m_currPageNumber++;
            return ensureCurrPage();
        }

        internal virtual bool moveLastPage() {
            // Int32.MaxValue maps to a huge range number, so ensureCurrPage keeps loading until no
            // more ranges come back, then clamps both the range and the page to the last ones
            // loaded.
            m_currPageNumber = Int32.MaxValue;
            return ensureCurrPage();
        }

        private static readonly ILogger LOG = TraceManager.getLogger(
            typeof(PagingState).FullName);

        /// <summary>
        /// -1 marks a page or range number as not yet set.
        /// </summary>
        private const int INVALID_PAGE_NUMBER = -1;
        private const int INVALID_RANGE_NUMBER = -1;

        private int m_currRangeNumber;
        private int m_currPageNumber;
        /// <summary>
        /// Holds one PageIndex per loaded page, in page order and appended range by range.
        /// </summary>
        private IList m_pageIndices;
        /// <summary>
        /// Holds the values returned by populatePageIndexFilter for the next continuation query; it
        /// is empty when nothing more is known to be fetchable.
        /// </summary>
        private IList m_morePageIndicesFilter;
        /// <summary>
        /// Supplies the page and range sizes, the query parts and the InfoStore, and builds the
        /// page indices and filters.
        /// </summary>
        internal PagingQuery m_pagingQuery;
    }
}
