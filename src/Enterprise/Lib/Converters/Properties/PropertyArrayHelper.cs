using System;
using System.Collections;
using System.Threading;

namespace BusinessObjects.Enterprise.Lib.Properties
{
    /// <summary>
    /// Array helper class for Enterprise.Lib.Properties.PropertyBag.
    /// It converts the PropertyBag into a list of objects, 
    /// keeping the value objects and the associated behavior seperate.
    /// 
    /// The operations for this collection is thread safe.
    /// 
    /// </summary>
    public class PropertyArrayHelper : ICollection {

        
        private const int INVALID_COUNT_ID = -1;
        private static readonly Lib.Tracing.ILogger LOG = Lib.Tracing.TraceManager.getLogger(typeof(PropertyArrayHelper).FullName);
            
        /// <summary>
        /// An iterator implementation for a collection. This is required since the underlying
        /// implementation does not support an enumerator. The iteration is performed on
        /// a static snapshot of the collection at the time the iterator is created.
        /// </summary>
        public class Enumerator : IEnumerator {

            ArrayList al;
            int index = -1;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="parent">collection to be iterated</param>
            public Enumerator(PropertyArrayHelper parent) {
                // The snapshot holds values read through get, not the Property objects, so later
                // changes to the collection are not seen.
                al = new ArrayList(parent.Count);
                for (int i = 0; i < parent.Count; i++) {
                    al.Add(parent.get(i));
                }
            }

            /// <summary>
            /// returns true if more elements can be returned.
            /// </summary>
            /// <returns>true if more elements are available in the iteration</returns>
            public bool MoveNext() {
                int nextIndex = ++this.index;
                return nextIndex >= 0 && nextIndex < al.Count;
            }

            /// <summary>
            /// resets the iterator index.
            /// </summary>
            public void Reset() {
                index = -1;
            }

            /// <summary>
            /// gets the value at the current iterator index.
            /// </summary>
            public object Current {
                get {
                    // Reading before the first MoveNext, or after MoveNext returns false, throws
                    // from the ArrayList.
                    return al[index];
                }
            }
        }
        

        PropertyBag m_bag;
        object m_countID = null;

        /// <summary>
        /// Element i is stored under property ID m_baseID + i, and every index-to-ID mapping goes
        /// through getIndexID.
        /// </summary>
        int m_baseID;
        ReaderWriterLock m_rwLock = new ReaderWriterLock();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bag">The PropertyBag collection containing the array.</param>
        /// <param name="countID">The object ID of the property containing the collection count. The actual value inside the property
		/// will contain the value corresponding to the current count.</param>
        /// <param name="baseID">The base ID that will be used to name the element properties.</param>
        public PropertyArrayHelper(PropertyBag bag, int countID, int baseID) {
            m_bag = bag;
            m_countID = countID;
            // Element IDs start one past baseID. With baseID 10, element 0 is ID 11 and element 2
            // is ID 13.
            m_baseID = baseID + 1;
        }

        /// <summary>
        /// Constructor.
        /// </summary> 
        public PropertyArrayHelper(PropertyBag bag, int countID) {
            m_bag = bag;
            m_countID = countID;
            // Element 0 is stored under ID 1.
            m_baseID = 1;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// In this version m_countID is not persisted in the
        /// PropertyBag.
        /// </remarks>
        public PropertyArrayHelper(PropertyBag bag) {
            m_bag = bag;
            // Element i is stored under ID i. With no count property, Count is the bag's visible
            // property count, so every visible property in the bag counts as an element.
            m_baseID = 0;
        }

        #region Mutative Operations

        /// <summary>
        /// Adds the given value to the end of the set.
        /// </summary>
        /// <remarks>
        /// Permits the value of m_countID to be updated atomically.
        /// </remarks>
        public Property Add(object value, int flag) {
            try {
                // Count and the nested Add/AddAll calls below take the lock again on this thread.
                // ReaderWriterLock lets the thread holding the writer lock re-enter for both
                // reader and writer requests.
                m_rwLock.AcquireWriterLock(-1);
                int cur = Count;
                int newID = getIndexID(cur);
                // The count property is written after the item, so Count only moves to the new
                // size once the element exists. Without a count property, adding the item is what
                // grows Count.
                Property prop = m_bag.addItem(newID, value, flag);
                if (m_countID != null) {
                    m_bag.SetProperty(m_countID, cur + 1);
                }
                return prop;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Adds an array of values to the end of the array and returns
        /// their corresponding properties
        /// </summary>
        public Property[] AddAll(object[] values, int flag) {
            try {
                m_rwLock.AcquireWriterLock(-1);

                int cur = Count;
                Property[] result = new Property[values.Length];
                int i;
                for (i = 0; i < values.Length; i++) {
                    object value = values[i];
                    int newID = getIndexID(cur + i);
                    result[i] = m_bag.addItem(newID, value, flag);
                }
                if (m_countID != null) {
                    // After the loop i equals values.Length, so this stores the old count plus the
                    // number added.
                    m_bag.SetProperty(m_countID, cur + i);
                }
                return result;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Inserts the given value at the specified position in this List.
        /// </summary>
        /// <remarks>
        /// The insertion position must be less than or equal to the current size
        /// of the set.
        /// </remarks>
        public void Insert(int index, object value) {
            try {
                m_rwLock.AcquireWriterLock(-1);

                int cur = Count;
                int flags = (value is PropertyBag) ? PropertyFlags.CONTAINER : 0;
                // Appending first grows the array by one. With CONTAINER set, addItem discards the
                // value and the new slot holds a fresh empty bag from the factory.
                object tail = Add(value, flags).Value;

                // Shifts elements from index onward one slot right, working from the end so
                // nothing is overwritten before it is copied. Example: [a,b,c] with Insert(1,x)
                // becomes [a,b,c,x], then [a,b,b,c], then [a,x,b,c].
                for (int walk = Count - 1; walk > index; walk--) {
                    moveValue(walk - 1, walk, flags);
                }

                // An index past the old end lands on the appended slot, so the value is never
                // written beyond it.
                Property dest = getProperty(index > cur ? cur : index);
                // A bag value is not stored directly. The slot keeps the factory-made bag and
                // receives copies of the given bag's properties.
                if (tail is PropertyBag) {
                    dest.RawValue = tail;
                    dest.PropertyBag.removeAll();
                    dest.PropertyBag.putAll((PropertyBag)value);
                }
                else
                    dest.Value = value;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Inserts all of the elements in the specified Collection into this List,
        /// at the specified position(optional operation). The objects are stored in
        /// that order in the List, beginning at the specified position. Shifts the
        /// element currently at that position (if any) and any subsequent elements 
        /// to the right (increases their indices).
        /// </summary>
        public bool AddAll(int index, ICollection c) {
            // An empty collection returns false without touching the bag.
            if (c.Count <= 0)
                //save us from acquiring the writer lock and doing the subsequent 
                // checks if there is nothing to be added.
                return false;

            try {
                m_rwLock.AcquireWriterLock(-1);

                //need one value to at least to set its tag correctly
                IEnumerator obji = c.GetEnumerator();
                if (!obji.MoveNext()) {
                    return false;
                }

                //since we need this for the tag
                object obj = obji.Current;
                // Only the first element decides the CONTAINER flag, and that flag is used for
                // every element added.
                bool isContainer = (obj is PropertyBag);
                int flags = isContainer ? PropertyFlags.CONTAINER : 0;

                int pos = Count;
                bool appending = (index >= pos);
                object[] o = new object[c.Count];
                c.CopyTo(o, 0);

                //add everything to the end
                Property[] temp = AddAll(o, flags);

                int copyFrom = index;
                if (!appending) {
                    object[] toInsert = new object[temp.Length];
                    for (int i = temp.Length - 1; i >= 0; i--) {
                        toInsert[i] = temp[i].RawValue;
                    }
                    int newlyAdded = c.Count;
                    //shift everything from index to the end
                    for (int walk = Count - 1; walk >= index + newlyAdded; walk--) {
                        moveValue(walk - newlyAdded, walk, flags);
                    }
                    //starting from the last element, start setting the values
                    for (int i = toInsert.Length - 1; i >= 0; i--) {
                        Property dest = getProperty(i + index);
                        if (dest == null)
                            dest = m_bag.addItem(getIndexID(i + index), toInsert[i], flags);
                        dest.RawValue = toInsert[i];
                    }
                } else {
                    // When appending, the new elements start at the old end rather than at index,
                    // which may lie beyond it.
                    copyFrom = pos;
                }

                //replace the key the last element which was added to
                //with the key of the given start object
                if (isContainer) {
                    // Each container slot holds an empty factory-made bag. This loop fills the
                    // slots in order from the source bags, reusing the enumerator that already
                    // produced the first element.
                    while (true) {
                        PropertyBag cur = getProperty(copyFrom).PropertyBag;
                        cur.removeAll();
                        cur.putAll((PropertyBag)obj);
                        if (!obji.MoveNext())
                            break;
                        obj = obji.Current;
                        copyFrom++;
                    }
                }
                return true;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Copies the raw value of slot src into slot dest, creating dest if it is missing. A
        /// missing src deletes dest, so a gap moves along with the shift.
        /// </summary>
        private void moveValue(int src, int dest, int flags) {
            Property destP = getProperty(dest);
            Property srcP = getProperty(src);
            if (srcP == null) {
                if (destP != null)
                    m_bag.delete(destP.ID);
            } else {
                if (destP == null)
                    destP = m_bag.addItem(getIndexID(dest), srcP.RawValue, flags);
                destP.RawValue = srcP.RawValue;
            }
        }

        /// <summary>
        /// Appends all of the elements in the specified Collection to the end of this
        /// List, in the order that they are returned by the specified Collection's 
        /// Iterator.
        /// </summary>
        public bool AddAll(ICollection c) {
            return AddAll(Count, c);
        }

        /// <summary>
        /// Removes the element at the specified position in this List (opional operation).
        /// </summary>
        public object Remove(int index) {
            try {
                m_rwLock.AcquireWriterLock(-1);

                int cur = Count;
                // The result is read before the shift overwrites it.
                object result = get(index);
                // Example: [a,b,c] with Remove(0) becomes [b,c,c], then the last ID is deleted,
                // leaving [b,c].
                for (int i = index; i < cur - 1; i++) {
                    Property p = getProperty(i);
                    p.RawValue = getProperty(i + 1).RawValue;
                }
                m_bag.delete(getIndexID(cur - 1));
                if (m_countID != null) {
                    m_bag.SetProperty(m_countID, cur - 1);
                }
                return result;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Sets the value of this set at the given position to the given value.
        /// </summary>
        public object set(int index, object value) {
            if (index >= Count || index < 0) {
                throw new IndexOutOfRangeException();
            }
            try {
                m_rwLock.AcquireWriterLock(-1);

                Property p = getProperty(index);
                if (p != null) {
                    object old = p.Value;
                    m_bag.SetProperty(getIndexID(index), value);
                    return old;
                }
                
                // An in-range index whose property is missing gets a new plain property, and null
                // is returned as the old value.
                m_bag.addItem(getIndexID(index), value, PropertyFlags.NONE);
                return null;
            } finally {
                m_rwLock.ReleaseWriterLock();
            }
        }

        #endregion

        #region ImmutableOperations

        /// <summary>
        /// Returns the value of the element at the given index.
        /// </summary>
        public object get(int index) {
            if (index >= Count || index < 0) {
                throw new IndexOutOfRangeException();
            }
            try {
                m_rwLock.AcquireReaderLock(-1);
                Property p = m_bag.getItem(getIndexID(index));
                // A missing property inside the range reads as null.
                return (p != null) ? p.Value : null;
            } finally {
                m_rwLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Returns the properties element at the given index.
        /// </summary>
        private Property getProperty(int index) {
            return m_bag.getItem(getIndexID(index));
        }

        /// <summary>
        /// Returns the ID corresponding to the given index.
        /// </summary>
        private int getIndexID(int index) {
            return m_baseID + index;
        }

        /// <summary>
        /// Gets an object array equivalent to the set represented by this object.
        /// </summary>
        /// <param name="type">The type that the Array contains.</param>
        /// <returns>The Array containing the elements of type type in the set.</returns>
        public Array ToArray(Type type) {
            int cnt = Count;
            Array objArr = Array.CreateInstance(type, cnt);
            for (int i=0; i<cnt; i++) {
                // The indexer returns the Property object, not its value. The array therefore
                // holds Property instances, with null for missing slots, and type must accept
                // them.
                objArr.SetValue(m_bag[getIndexID(i)], i);
            }
            return objArr;
        }
        public Array ToArray() {
            return ToArray(typeof(object));
        }
        #endregion

        #region List Members

        /// <summary>
        /// Appends the value to the set like add(Object) returning the property.
        /// </summary>
        public Property Add(object o) {
            return Add(o, PropertyFlags.NONE);
        }

        #endregion

        #region ICollection Members

        /// <summary>
        /// Returns an enumerator over the elements in the set.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return new Enumerator(this);
        }

        /// <summary>
        /// Gets the number of elements in the set.
        /// </summary>
        public int Count {
            get {
                if (m_countID == null) {
                    // Without a count property, this is the bag's visible property count.
                    return m_bag.Count;
                }
                int count = 0;
                try {
                    m_rwLock.AcquireReaderLock(-1);
                    Property p = m_bag.getItem(m_countID);
                    if (p != null) {
                        // A missing count property reads as zero.
                        count = p.Int;
                    }
                } finally {
                    m_rwLock.ReleaseReaderLock();
                }
                return count;
            }
        }

        /// <summary>
        /// Gets the number of elements in the set.
        /// </summary>
        public int size() {
            return Count;
        }

        /// <summary>
        /// Copies the elements from this set into the array.
        /// </summary>
        public void CopyTo(Array array, int index) {
            for (int i = 0; i < Count; i++) {
                // Each element is read through get, so index plus Count must fit within array.
                array.SetValue(get(i), index + i);
            }
        }

        /// <summary>
        /// Returns true if a call to SyncRoot will actually acquire a
        /// lock.
        /// </summary>
        public bool IsSynchronized {
            get {
                return true;
            }
        }

        /// <summary>
        /// Gets the object representing the lock
        /// </summary>
        public object SyncRoot {
            get {
                return m_rwLock;
            }
        }

        #endregion
    }
}
