namespace BusinessObjects.Enterprise.Infostore.Internal {
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// Internal use only.
    /// Defines the application settings for the InfoStore client (SOAP Server,
    /// unless it becomes Java) to determine what fields should be included
    /// with the objects it queries against the InfoStore.
    /// </summary>
    internal class QuerySettings {
        /// <summary>
        /// The default properties for a queried InfoObject.
        /// </summary>
        public const string defaultProperties =
            "SI_ID, SI_NAME, SI_PARENTID, SI_KIND, SI_INSTANCE";

        /// <summary>
        /// The CUID, OWNER and DESCRIPTION properties that are added to the
        /// default properties for the standard set.
        /// </summary>
        public const string standardProperties =
            "SI_CUID, SI_PARENT_CUID, SI_OWNER, SI_DESCRIPTION";

        /// <summary>
        /// The SI_SCHEDULEINFO property that is added to the standard set
        /// for the schedule set.
        /// </summary>
        public const string scheduleProperties =
            "SI_SCHEDULEINFO";

        /// <summary>
        /// All properties for a queried InfoObject.
        /// </summary>
        public const string allProperties = "*";

        private const bool SHOW_QUERY = false;


        private string m_orderBy;
        private string m_whereClause;
        private string m_fields;
        private string m_table;
        private int m_topN;
        private IInfoStore m_infoStore;


        /// <summary>
        /// Constructs a QuerySettings instance with no sorting, no restricting
        /// criteria and no topN.
        /// </summary>
        /// <param name="infoStore">The InfoStore that will be queried.</param>
        /// <param name="table">The table (Kind) property to query, such as
        /// all kinds of InfoObjects (*) or just certain kinds of
        /// InfoObjects (such as Excels).</param>
        /// <param name="fields">The properties to return, or
        /// QuerySettings.defaultProperties.</param>
        public QuerySettings(IInfoStore infoStore, string table,
                string fields) {
            m_infoStore = infoStore;
            m_table = table;
            m_fields = fields;
            m_whereClause = null;
            m_orderBy = null;
            // -1 means no TOP clause, because buildQuery adds one only for positive values.
            m_topN = -1;
        }


        /// <summary>
        /// Constructs a QuerySettings instance with no sorting and no topN.
        /// </summary>
        /// <param name="infoStore">The InfoStore that will be queried.</param>
        /// <param name="table">The table (Kind) property to query, such as
        /// all kinds of InfoObjects (*) or just certain kinds of InfoObjects
        /// (such as Excels).</param>
        /// <param name="fields">The properties to return, or
        /// QuerySettings.defaultProperties.</param>
        /// <param name="whereClause">A where clause restricting the query, such as
        /// "SI_ID=45".
        /// </param>
        public QuerySettings(IInfoStore infoStore, string table,
                string fields, string whereClause) {
            m_infoStore = infoStore;
            m_table = table;
            m_fields = fields;
            m_whereClause = whereClause;
            m_orderBy = null;
            m_topN = -1;
        }


        /// <summary>
        /// Constructs a QuerySettings instance with no topN.
        /// </summary>
        /// <param name="infoStore">The InfoStore that will be queried.</param>
        /// <param name="table">The table (Kind) property to query, such as
        /// all kinds of InfoObjects (*) or just certain kinds of InfoObjects
        /// (such as Excels).</param>
        /// <param name="fields">The properties to return, or
        /// QuerySettings.defaultProperties.</param>
        /// <param name="whereClause">A where clause restricting the query, such as
        /// "SI_ID=45".</param>
        /// <param name="orderBy">An orderBy clause to sort the results, such as
        /// "SI_NAME, SI_ID DESC".</param>
        public QuerySettings(IInfoStore infoStore, string table,
              string fields, string whereClause, string orderBy) {
            m_infoStore = infoStore;
            m_table = table;
            m_fields = fields;
            m_whereClause = whereClause;
            m_orderBy = orderBy;
            m_topN = -1;
        }


        /// <summary>
        /// Constructs a QuerySettings instance.
        /// </summary>
        /// <param name="infoStore">The InfoStore that will be queried.</param>
        /// <param name="table">The table (Kind) property to query, such as
        /// all kinds of InfoObjects (*) or just certain kinds of InfoObjects
        /// (such as Excels).</param>
        /// <param name="fields">The properties to return, or
        /// QuerySettings.defaultProperties.</param>
        /// <param name="whereClause">A where clause restricting the query, such as
        /// "SI_ID=45".</param>
        /// <param name="orderBy">An orderBy clause to sort the results, such as
        /// "SI_NAME, SI_ID DESC".</param>
        /// <param name="topN">If &gt;0, only return the top "n" results.</param>
        public QuerySettings(IInfoStore infoStore, string table,
                string fields, string whereClause, string orderBy, int topN) {
            m_infoStore = infoStore;
            m_table = table;
            m_fields = fields;
            m_whereClause = whereClause;
            m_orderBy = orderBy;
            m_topN = topN;
        }


        /// <summary>
        /// Passes the application settings defined in the properties of this
        /// instance to the InfoStore's query() method, returning the objects
        /// satisfying the QuerySettings as an InfoObjects instance.
        /// </summary>
        public virtual IInfoObjects executeQuery(AbstractInfoObjects objects) {
            string query = buildQuery();
            // Casts to the concrete InfoStore to reach queryHelper. Any other IInfoStore
            // implementation makes this cast throw InvalidCastException.
            InfoStore infoStore = (InfoStore)m_infoStore;
            return infoStore.queryHelper(query, objects);
        }


        /// <summary>
        /// Passes the application settings defined in the properties of this
        /// instance to the InfoStore's query() method, returning the objects
        /// satisfying the QuerySettings as an InfoObjects instance.
        /// </summary>
        public virtual IInfoObjects executeQuery() {
            string query = buildQuery();
            // Debug.WriteLine is compiled only into DEBUG builds, so release builds do not print
            // the query.
            Debug.WriteLine(query);
            return m_infoStore.Query(query);
        }


        /// <summary>
        /// For example, topN 20, fields "SI_ID", table "T", an empty where clause and a null
        /// orderBy give "SELECT  TOP 20 SI_ID FROM T".
        /// </summary>
        private string buildQuery() {
            StringBuilder queryString = new StringBuilder();
            queryString.Append("SELECT ");
            if (m_topN > 0) {
                queryString.Append(" TOP ");
                queryString.Append(m_topN);
                queryString.Append(' ');
            }
            queryString.Append(m_fields);
            queryString.Append(" FROM ");
            queryString.Append(m_table);
            // A null or empty where or order-by string leaves its clause out entirely.
            if (m_whereClause != null && m_whereClause.Length > 0) {
                queryString.Append(" WHERE ");
                queryString.Append(m_whereClause);
            }
            if (m_orderBy != null && m_orderBy.Length > 0) {
                queryString.Append(" ORDER BY ");
                queryString.Append(m_orderBy);
            }
            return queryString.ToString();
        }

        /// <summary>
        /// Converts the property set identifiers to fields suitable for use with the QuerySettings class.
        /// </summary>
        /// <param name="propertySet">The property set to request.</param>
        /// <returns>The property set converted to fields.</returns>
        public static string ToFields(int propertySet) {
            string result;
            // Accepts only 1, 2, 4 and 7. Any other value, including 3, 5 and 6, falls to the
            // default, the same as 1.
            switch (propertySet) {
                default:
                case 1:
                    result = QuerySettings.defaultProperties;
                    break;
                case 2:
                    // Lists are joined with a bare ",", giving "..., SI_INSTANCE,SI_CUID, ...".
                    result = QuerySettings.defaultProperties + ","
                        + QuerySettings.standardProperties;
                    break;
                case 4:
                    result = QuerySettings.defaultProperties + ","
                        + QuerySettings.standardProperties + ","
                        + QuerySettings.scheduleProperties;
                    break;
                case 7:
                    // 7 selects "*" rather than the three lists joined together.
                    result = QuerySettings.allProperties;
                    break;
            }
            return result;
        }
    }
}
