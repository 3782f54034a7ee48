/*
 * Collects the settings for a search: property/value qualifiers, a maximum instance count and
 * three flags, all set to defaults in the constructor. Only code in this assembly can create one,
 * since the constructor is internal and takes the owning SearchService. Qualifier is a read-only
 * pair; ExecuteSearchCommand casts its qualifier items to this type when it serializes them.
 */
using System;
using System.Collections;

namespace BusinessObjects.Enterprise.Search
{
    public class SearchOptions
    {
        private System.Collections.IList m_qualifiers;
        private int m_maxInstances;
        private bool m_searchDocuments;
        private bool m_searchQueries;
        private bool m_extractCategories;



        private SearchService m_searchService;

        internal SearchOptions(SearchService searchService)
        {
            m_searchService = searchService;

            m_qualifiers = new System.Collections.ArrayList();
            // Defaults to 5, and each of the three flags starts true.
            m_maxInstances = 5;
            m_searchDocuments = true;
            m_searchQueries = true;
            m_extractCategories = true;
        }

        /// <summary>
        /// No check for duplicates: repeated pairs are all kept, in the order they were added.
        /// </summary>
        public virtual void addQualifier(System.String property, System.String propertyValue)
        {
            m_qualifiers.Add(new Qualifier(property, propertyValue));
        }

        public virtual System.Collections.ICollection qualifiers()
        {
            // Returns the internal list itself, not a copy, so qualifiers added later through
            // addQualifier show up in it too.
            return m_qualifiers;
        }

        public virtual int MaxInstances
        {
            set { m_maxInstances = value; }
            get
            {
                return m_maxInstances;
            }
        }

        public class Qualifier
        {
            internal System.String m_property;

            internal System.String m_value;

            /// <summary> Return the property name part of this qualifier </summary>
            /// <returns> The qualifier property name
            /// </returns>
            public virtual System.String Property
            {
                get
                {
                    return m_property;
                }
            }

            /// <summary> Return the value part of this qualifier </summary>
            /// <returns> The value of this qualifier
            /// </returns>
            public virtual System.String Value
            {
                get
                {
                    return m_value;
                }
            }
            /// <summary>
            /// The constructor is internal, so outside callers get qualifiers only through
            /// addQualifier.
            /// </summary>
            internal Qualifier(System.String field, System.String fieldValue)
            {
                m_property = field;
                m_value = fieldValue;
            }
        }
    }
}
