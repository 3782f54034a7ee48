/*
 * Caches values by key in a dictionary that the caller supplies, and reloads stale values through
 * an IRefreshHelper. get locks the map only to find or create the entry for a key, then locks that
 * entry while it checks and refreshes. Refreshes for different keys can therefore run side by
 * side, while calls for the same key wait for each other. An entry is fresh when its content is
 * non-null and was last set no more than timeout milliseconds ago. Reading does not reset the age.
 */
namespace BusinessObjects.Enterprise.Lib.Collections
{
    using Exception2 = System.Exception;

    public class SimpleCache : ISimpleCache
    {
        private class CacheEntry
        {
            internal virtual System.Object Content
            {
                set
                {
                    m_content = value;
                    touch();
                }

                get { return m_content; }
            }

            private long m_lastVisited = 0;
            private System.Object m_content = null;

            /// <summary>
            /// Stores local time (DateTime.Now) as milliseconds, at 10000 ticks each, counted from
            /// a fixed tick offset.
            /// </summary>
            private void  touch()
            {
                // convert ticks to millisecond
                m_lastVisited = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L; // convert ticks to millisecond
            }

            internal CacheEntry(System.Object content)
            {
                m_content = content;
                touch();
            }

            /// <summary>
            /// A timeout of zero or less never expires. With a timeout of 5000, content set 6000 ms
            /// ago is expired.
            /// </summary>
            internal virtual bool expired(long timeout)
            {
                return (timeout > 0 && ((System.DateTime.Now.Ticks - 621355968000000000L) / 10000L - m_lastVisited > timeout));
            }
        }

        private long m_timeout = 0;
        private System.Collections.IDictionary m_map = null;

        public SimpleCache(System.Collections.IDictionary map, long timeout)
        {
            m_map = map;
            m_timeout = timeout;
        }

        public virtual System.Object get(System.Object key, System.Object[] args, IRefreshHelper helper)
        {
            CacheEntry entry;
            System.Object result;
            lock (m_map.SyncRoot)
            {
                entry = (CacheEntry) m_map[key];
                if (entry == null)
                {
                    // Creates an entry with null content so that a per-key lock object exists
                    // before any load. Null content always counts as a miss.
                    entry = new CacheEntry(null);
                    m_map[key] = entry;
                }
            }

            lock (entry)
            {
                System.Object value_Renamed = entry.Content;
                if ((!entry.expired(m_timeout)) && value_Renamed != null)
                {
                    return value_Renamed;
                }

                // With no helper, a stale or empty entry makes get return null rather than the old
                // value.
                if (helper != null)
                {
                    try
                    {
                        value_Renamed = helper.refresh(key, args);

                        entry.Content = value_Renamed;

                        return value_Renamed;
                    }
                    catch (System.ApplicationException ex)
                    {
                        throw ex;
                    }
                    catch (System.SystemException ex)
                    {
                        throw ex;
                    }
                    catch (Exception2 ex)
                    {
                        throw new RefreshException(null, ex);
                    }
                }
            }
            return null; // don't know
        }
    }
}
