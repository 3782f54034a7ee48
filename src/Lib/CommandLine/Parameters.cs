using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Exception;


using String = System.String;

namespace BusinessObjects.Enterprise.Lib.CommandLine
{
    /// <summary>
    /// Process-wide singleton; properties are read and written through Instance.
    /// </summary>
    public class Parameters
    {
        private static Parameters s_instance = new Parameters();

        public static Parameters Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The collection of properties. The properties are sharable between
        /// DictionaryEntry
        /// reading thread and writing thread, and the objects are immutable to ensure
        /// that no synchronization is needed to access the Properties by readering thread
        /// </summary>
        private IDictionary m_properties;

        /// <summary>
        /// The true value indicate that Parameters have been loaded from profile 
        /// or configuration files, and all the modficiation should be tanscational.
        /// While the false value signifies that Parameters haven't been initialized from
        /// an outer source.  
        /// </summary>
        bool m_activated;

        /// <summary>
        /// No public constructor and to control the object creation outside of this class.
        /// </summary>
        private Parameters()
        {
            m_properties = new Hashtable();
            m_activated = false;
        }

        /// <summary>
        /// Gets the value of the property associated with the provided name.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>the property associated with the provided name</returns>
        public virtual string getProperty(string key)
        {
            return getProperty(key, null);
        }

        /// <summary>
        /// Gets the value of the property associated with the provided name.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public virtual string getProperty(string key, string def)
        {
            // Once activated, every writer swaps in a new dictionary instead of changing the
            // current one, so reads need no lock. Before that, writes change the dictionary in
            // place, so reads must lock.
            if (m_activated)
            {
                return getPropertyInternal(key, def);
            }

            /*
             * Since we are not storing a reference to the Properties
             * collection each time we make a change, we should synchronize during the reading.
             */
            lock (this)
            {
                return getPropertyInternal(key, def);
            }
        }

        /// <summary>
        /// Retireve a property from a hashtable
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        private string getPropertyInternal(string key, string def)
        {
            // A missing key and a stored null both return def.
            object value_Renamed = m_properties[key];
            return (value_Renamed == null) ? def : ((string)value_Renamed);
        }

        /// <summary>
        /// Let all the modifications be transactional
        /// </summary>
        public virtual void activate()
        {
            // One-way switch; only writes made after it use copy-on-write.
            m_activated = true;
        }


        /// <summary>
        /// Assocaite the specified value used to create new hashsmap to hold Properties. It is important
        /// that the value set in the properties ToStirng() is already localized.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value_Renamed"></param>
        public virtual void setProperty(string key, string value_Renamed)
        {
            if (m_activated)
            {
                /*
                 * Support the transaction when Parameters have been loaded from profile or configuration files.
                 */
                lock (this)
                {
                    // Copy, change, then swap the reference, so a lock-free reader sees either the
                    // old or the new dictionary complete.
                    IDictionary properties = new Hashtable(m_properties);
                    object val = value_Renamed;
                    // A null value is stored as null, and getProperty then returns the default for
                    // it.
                    properties[key] = (String)val;

                    m_properties = properties;
                }
            }
            else
            {
                lock (this)
                {
                    object val = value_Renamed;
                    m_properties[key] = (String)val;
                }
            }
        }




        /// <summary>
        /// Removes the property associated with the provided name.
        /// </summary>
        /// <param name="key">the key which the value is to be removed, if the key doesn't exist, do nothing.</param>
        public virtual void remove(System.String key)
        {
            if (m_activated)
            {
                /*
                 * Support the transaction when Parameters have been loaded from profile or configuration files.
                 */
                lock (this)
                {
                    // Same copy-on-write as setProperty; removing an absent key still swaps in an
                    // unchanged copy.
                    IDictionary properties = new Hashtable(m_properties);

                    properties.Remove(key);
                    m_properties = properties;
                }
            }
            else
            {
                lock (this)
                {
                    m_properties.Remove(key);
                }
            }
        }
    }
}
