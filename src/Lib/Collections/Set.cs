/*
 * Implements a set on top of Hashtable: each element is stored as a key with a null value.
 * Add(key) tests Contains first and reports whether the element was new, instead of throwing on a
 * duplicate. Enumeration goes through SetEnumerator, which takes a snapshot of the entries and
 * yields only their keys. The constructor and AddAll unwrap dictionary entries to their keys, and
 * the bulk methods return whether anything matched or changed.
 */
namespace BusinessObjects.Enterprise.Lib.Collections
{

    public class Set : System.Collections.Hashtable, System.Collections.IEnumerable
    {
        public Set() : base()
        {
        }

        public Set(int capacity) : base(capacity)
        {
        }

        public Set(int capacity, float loadFactor) : base(capacity, loadFactor)
        {
        }

        /// <summary>
        /// If an item is a DictionaryEntry or an IDictionaryEnumerator, its key becomes the
        /// element, so a Hashtable argument yields its keys. Duplicate items are dropped because
        /// Add returns false for them.
        /// </summary>
        public Set(System.Collections.ICollection icol)
        {
            foreach (object item in icol)
            {
                Add(getRealKeyValue(item));
            }
        }

        /// <summary>
        /// Copies the entries through the Hashtable(IDictionary) base constructor, then copies the
        /// comparer and hcp settings as well.
        /// </summary>
        public Set(Set s) : base(s)
        {
            this.comparer = s.comparer;
            this.hcp = s.hcp;

        }

        private System.Object getRealKeyValue(System.Object item)
        {
            if (item is System.Collections.DictionaryEntry)
            {
                return ((System.Collections.DictionaryEntry) item).Key;
            }
            else if (item is System.Collections.IDictionaryEnumerator)
            {
                return ((System.Collections.IDictionaryEnumerator) item).Key;
            }
            else
            {
                return item;
            }
        }


        /// <summary>
        /// Foreach over a Set variable uses this enumerator, which yields elements rather than
        /// DictionaryEntry values. Because the enumerator works on a copy, the set can be changed
        /// while it is being enumerated.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new SetEnumerator(this);
        }

        public override void Add(System.Object key, System.Object value)
        {
            base.Add(key, value);
        }

        /// <summary>
        /// A null key makes Contains, inherited from Hashtable, throw ArgumentNullException.
        /// </summary>
        public bool Add(System.Object key)
        {
            if (Contains(key))
            {
                return false;
            }
            else
            {
                Add(key, null);
                return true;
            }
        }

        /// <summary>
        /// Returns true if at least one item was new.
        /// </summary>
        public bool AddAll(System.Collections.ICollection icol)
        {
            bool flag = false;
            foreach (object item in icol)
            {
                if (Add(getRealKeyValue(item)))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns true only when every element of c was present. For example, RemoveAll([2,3]) on
        /// {1,2} removes 2 and returns false.
        /// </summary>
        public bool RemoveAll(System.Collections.ICollection c)
        {
            bool flag = true;
            foreach (System.Object obj in c)
            {
                if (Contains(obj))
                {
                    Remove(obj);
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }




        /// <summary>
        /// Membership is tested against the keys of dict. Keys to drop are collected first, because
        /// removing entries while enumerating Keys would invalidate that enumeration. Returns true
        /// if any element was removed.
        /// </summary>
        public bool retainAll(System.Collections.IDictionary dict)
        {
            System.Collections.ArrayList removes = new System.Collections.ArrayList();

            bool changed = false;
            foreach (object key in Keys)
            {
                if (!dict.Contains(key))
                {
                    removes.Add(key);

                    changed = true;
                }
            }

            foreach (object key in removes)
            {
                Remove(key);
            }
            return changed;
        }

        /// <summary>
        /// The order follows the hashtable's internal order, which is not specified.
        /// </summary>
        public virtual System.Object[] ToArray()
        {
            System.Object[] results = new System.Object[Count];
            System.Collections.IEnumerator enumerator = GetEnumerator();
            for (int i = 0; i < this.Count && enumerator.MoveNext(); i++)
            {
                results[i] = enumerator.Current;
            }
            return results;
        }

        public virtual System.Array ToArray(System.Type type)
        {
            System.Array results = System.Array.CreateInstance(type, Count);
            System.Collections.IEnumerator enumerator = GetEnumerator();
            for (int i = 0; i < Count && enumerator.MoveNext(); i++)
            {
                results.SetValue(enumerator.Current, i);
            }
            return results;
        }


        /// <summary>
        /// For example, a set holding a and b gives "[[Count=2]-&gt;[a] [b] ]", with the elements
        /// in hashtable order.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(System.String.Format("[[Count={0}]->", Count));

            foreach (object key in this.Keys)
            {
                sb.Append(System.String.Format("[{0}] ", key));
            }
            sb.Append("]");

            return sb.ToString();
        }

        public void dump()
        {
            System.Diagnostics.Debug.WriteLine(System.String.Format("Set dump - {0} items", Count));
            System.Diagnostics.Debug.Indent();

            int i = 0;
            System.Collections.IEnumerator itr = GetEnumerator();
            while (itr.MoveNext())
            {
                // An element that has a public method named dump dumps itself. Any other element
                // is written with a running index, and that index advances only for such elements.
                System.Reflection.MethodInfo method = itr.Current.GetType().GetMethod("dump");
                if (method != null)
                {
                    method.Invoke(itr.Current, new System.Object[0]);
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine(System.String.Format("#{0}: {1}", i++, itr.Current.ToString()));
                }
            }

            System.Diagnostics.Debug.Unindent();
        }

        /// <summary>
        /// Copies the collection into an ArrayList when it is created, so it enumerates a fixed
        /// snapshot.
        /// </summary>
        public class SetEnumerator : System.Collections.IEnumerator
        {
            public SetEnumerator(System.Collections.ICollection c)
            {
                _itr = new System.Collections.ArrayList(c).GetEnumerator();
            }

            public bool MoveNext()
            {
                return _itr.MoveNext();
            }

            public void Reset()
            {
                _itr.Reset();
            }

            public System.Object Current
            {
                // The collection is expected to enumerate DictionaryEntry items, as Hashtable
                // does, and the entry's key is returned.
                get { return ((System.Collections.DictionaryEntry) _itr.Current).Key; }
            }


            private System.Collections.IEnumerator _itr;
        }
    }
}
