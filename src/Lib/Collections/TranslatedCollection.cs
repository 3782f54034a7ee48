/*
 * Read-only view over another collection that converts each element as it is enumerated.
 * Subclasses supply translateValue. Count, IsEmpty and Contains pass straight to the wrapped
 * collection, so Contains tests untranslated elements. Enumeration and ToArray go through
 * TranslatedIterator, which translates lazily. Every mutating method throws NotSupportedException.
 */
namespace BusinessObjects.Enterprise.Lib.Collections
{
    public abstract class TranslatedCollection : SupportClassCELIB.CollectionSupport
    {
        private SupportClassCELIB.CollectionSupport m_collection = null;

        public int Count
        {
            get { return m_collection.Count; }
        }


        /// <summary>
        /// Maps one element of the wrapped collection to the value this view exposes.
        /// </summary>
        protected internal abstract System.Object translateValue(System.Object value_Renamed);

        public TranslatedCollection(SupportClassCELIB.CollectionSupport collection)
        {
            m_collection = collection;
        }

        public bool IsEmpty()
        {
            return m_collection.IsEmpty();
        }

        public bool Contains(System.Object o)
        {
            // Matches against the wrapped elements, not their translated values.
            return m_collection.Contains(o);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TranslatedIterator(this, m_collection.GetEnumerator());
        }

        public System.Object[] ToArray()
        {
            return ToArray(new System.Object[0]);
        }

        public System.Object[] ToArray(System.Object[] external)
        {
            int count = Count;
            // If the given array is too short, a new one is made with the same element type. For
            // example, an empty object[] with Count 3 gives a new object[3]. A longer array is
            // filled from index 0, and the entries past Count keep their old contents.
            if (external.Length < count)
            {
                external = (System.Object[]) System.Array.CreateInstance(external.GetType().GetElementType(), count);
            }

            System.Collections.IEnumerator i = GetEnumerator();
            int idx = 0;
            while (i.MoveNext())
            {
                external[idx++] = i.Current;
            }
            return external;
        }

        public bool Add(System.Object o)
        {
            throw new System.NotSupportedException();
        }

        public bool Remove(System.Object o)
        {
            throw new System.NotSupportedException();
        }

        public bool ContainsAll(SupportClassCELIB.CollectionSupport c)
        {
            throw new System.NotSupportedException();
        }

        public bool AddAll(SupportClassCELIB.CollectionSupport c)
        {
            throw new System.NotSupportedException();
        }

        public bool RemoveAll(SupportClassCELIB.CollectionSupport c)
        {
            throw new System.NotSupportedException();
        }

        public bool RetainAll(SupportClassCELIB.CollectionSupport c)
        {
            throw new System.NotSupportedException();
        }

        public void Clear()
        {
            throw new System.NotSupportedException();
        }

        internal class TranslatedIterator : System.Collections.IEnumerator
        {
            private void InitBlock(TranslatedCollection enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public TranslatedCollection Enclosing_Instance
            {
                get { return enclosingInstance; }
            }

            public virtual System.Object Current
            {
                // Translation runs on each read of Current, so reading it twice calls
                // translateValue twice.
                get { return Enclosing_Instance.translateValue(m_internal.Current); }
            }

            private TranslatedCollection enclosingInstance;
            internal TranslatedIterator(TranslatedCollection enclosingInstance, System.Collections.IEnumerator internal_Renamed)
            {
                InitBlock(enclosingInstance);
                m_internal = internal_Renamed;
            }

            public virtual bool MoveNext()
            {
                return m_internal.MoveNext();
            }

            public void remove()
            {
                // Elements cannot be removed through the iterator, which matches the view being
                // read-only.
                throw new System.NotSupportedException();
            }

            public void Reset()
            {
            }

            private System.Collections.IEnumerator m_internal = null;
        }
    }
}
