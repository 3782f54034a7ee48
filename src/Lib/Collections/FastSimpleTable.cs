/*
 * Keeps key-value pairs in two layers: a live dictionary that is written under its SyncRoot lock,
 * and a preload dictionary that starts as a clone of it. preload() moves every live entry into the
 * preload layer and empties the live one. After that, get reads the preload layer without a lock
 * and falls back to the live map under the lock. put and remove touch only the live map, while
 * putUnlessExists checks both layers before it inserts. size adds both counts, and dump writes
 * both layers to debug output.
 */
namespace BusinessObjects.Enterprise.Lib.Collections
{
    using Tracing;
    using IDHelper = BusinessObjects.Enterprise.Lib.Properties.IDHelper;

    public class FastSimpleTable
    {
        private System.Collections.IDictionary m_map = null;
        private System.Collections.IDictionary m_preloadMap = null;
        /// <summary>
        /// The map must implement ICloneable or an ArgumentException is thrown. Only the four
        /// listed exceptions from Clone are caught, and each one leaves m_preloadMap null.
        /// </summary>
        public FastSimpleTable(System.Collections.IDictionary map)
        {
            if (!(map is System.ICloneable))
            {
                throw (new System.ArgumentException("Map must be cloneable"));
            }
            m_map = map;
            try
            {
                m_preloadMap = (System.Collections.IDictionary) ((System.ICloneable) map).Clone();
            }

            catch (System.MethodAccessException)
            {
            }

            catch (System.Security.SecurityException)
            {
            }

            catch (System.UnauthorizedAccessException)
            {
            }

            catch (System.Reflection.TargetInvocationException)
            {
            }
        }


        public virtual void Clear()
        {
            m_map.Clear();
            m_preloadMap.Clear();
        }

        /// <summary>
        /// Copies each live entry into the preload layer, overwriting a key that is already there,
        /// and then empties the live map. For example, live {1:a} and preload {1:x, 2:b} become
        /// preload {1:a, 2:b} and live {}. No lock is taken here.
        /// </summary>
        public virtual void preload()
        {
            foreach (object key in m_map.Keys)
            {
                m_preloadMap[key] = m_map[key];
            }
            m_map.Clear();
        }

        /// <summary>
        /// A null in the preload layer counts as absent, so the live map is read only then, and
        /// under its lock. A preloaded key shadows the live one: after put(k, v2) on a key that is
        /// preloaded, get(k) still returns the preload value.
        /// </summary>
        public virtual object get(object key)
        {
            object val = m_preloadMap[key];
            if (val == null)
            {
                lock (m_map.SyncRoot)
                {
                    val = m_map[key];
                    return val;
                }
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Returns the value the live map held before, or null. The preload layer is left as it is.
        /// </summary>
        public virtual object put(object key, object value_Renamed)
        {
            lock (m_map.SyncRoot)
            {
                object old = m_map[key];
                m_map[key] = value_Renamed;
                return old;
            }
        }

        /// <summary>
        /// Returns the existing value, looking in the live map first and then in the preload layer.
        /// Only when both hold null does it store the new value and return it.
        /// </summary>
        public virtual object putUnlessExists(object key, object value_Renamed)
        {
            lock (m_map.SyncRoot)
            {
                object val = m_map[key];
                if (val == null)
                {
                    val = m_preloadMap[key];
                    if (val == null)
                    {
                        m_map[key] = value_Renamed;
                        return value_Renamed;
                    }
                    return val;
                }
                else
                {
                    return val;
                }
            }
        }

        /// <summary>
        /// Removes the key from the live map only, so any preloaded value for that key stays
        /// visible through get.
        /// </summary>
        public virtual object remove(object key)
        {
            lock (m_map.SyncRoot)
            {
                object val = m_map[key];
                m_map.Remove(key);
                return val;
            }
        }

        /// <summary>
        /// A key present in both layers is counted twice.
        /// </summary>
        public virtual int size()
        {
            lock (m_map.SyncRoot)
            {
                return m_map.Count + m_preloadMap.Count;
            }
        }

        public void dump()
        {
            System.Diagnostics.Debug.WriteLine(System.String.Format("FastSimpleTable dump - {0} Properties", size()));
            System.Diagnostics.Debug.Indent();
            System.Diagnostics.Debug.WriteLine(System.String.Format("m_map dump - {0} Items", m_map.Count));
            int i = 0;
            foreach (object key in m_map.Keys)
            {
                object val = m_map[key];
                // Each key must convert to an int, because it is passed to IDHelper.idToName for
                // its display name.
                System.Diagnostics.Debug.WriteLine(System.String.Format("#{0}: {1}({2})={3}\n", new object[] {i++, IDHelper.idToName(System.Convert.ToInt32(key)), key, val != null?val.ToString():"null"}));
            }
            System.Diagnostics.Debug.Unindent();
            System.Diagnostics.Debug.WriteLine(System.String.Format("m_preloadMap - {0} Items", m_preloadMap.Count));
            i = 0;
            foreach (object key in m_preloadMap.Keys)
            {
                object val = m_preloadMap[key];
                System.Diagnostics.Debug.WriteLine(System.String.Format("#{0}: {1}({2})={3}\n", new object[] {i++, IDHelper.idToName(System.Convert.ToInt32(key)), key, val != null?val.ToString():"null"}));
            }
            System.Diagnostics.Debug.Unindent();
        }
    }
    ;
}
