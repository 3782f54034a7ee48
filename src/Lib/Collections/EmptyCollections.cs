/*
 * Exposes shared static map, set and list instances plus two enumerators; the list and both
 * enumerators report no elements, and each enumerator is one object handed to every caller.
 */
using System.Collections;
using System;
using Collection = BusinessObjects.Enterprise.Lib.Collections;
using ListCollection = BusinessObjects.Enterprise.Lib.SupportClassCELIB.ListCollectionSupport;
using SetCollection = BusinessObjects.Enterprise.Lib.Collections.Set;

namespace BusinessObjects.Enterprise.Lib.Collections
{
	public class EmptyCollections
	{
		/// <summary>
		/// A Hashtable subclass with no overrides, so it starts with no entries but is a single
		/// object shared by all callers.
		/// </summary>
		public static readonly IDictionary MAP = new EmptyMap ();
        private static readonly IEnumerator ITERATOR = new EmptyIterator ();
        private static readonly IEnumerator LIST_ITERATOR = new EmptyListIterator ();
        public static readonly Collection.Set SET = new SetCollection ();
        public static readonly ListCollection LIST = new EmptyList ();
		
        private class EmptyMap:Hashtable
        {
            public EmptyMap()
            {
            }
        }
		
        /// <summary>
        /// Every query reports absence: Count gives 0, Contains and Remove give false, and IndexOf
        /// and LastIndexOf give -1.
        /// </summary>
        private class EmptyList:ListCollection
        {
            public int Count {
                get {
                    return 0;
                }
            }
            public bool Contains ( object obj )
            {
                return false;
            }
            /// <summary>
            /// Throws for any index, even 0, because a zero-length list has no valid position;
            /// Get(0) raises with the message "Index: 0".
            /// </summary>
            public override object Get ( int index )
            {
                throw new IndexOutOfRangeException ( "Index: " + index );
            }
            public bool Remove ( object o )
            {
                return false;
            }
            /// <summary>
            /// Returns the shared ITERATOR rather than a new one each call, which works because
            /// that enumerator keeps no position.
            /// </summary>
            public override IEnumerator GetEnumerator ()
            {
                return ITERATOR;
            }
            public override int IndexOf ( object o )
            {
                return - 1;
            }
            public override int LastIndexOf ( object o )
            {
                return - 1;
            }
            public override IEnumerator ListIterator ( int index )
            {
                return LIST_ITERATOR;
            }
        }
		
        /// <summary>
        /// A foreach over it ends at once: MoveNext returns false on the first call, and Current
        /// throws because there is never an element to read.
        /// </summary>
        private class EmptyIterator:IEnumerator
        {
            public virtual object Current {
                get {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            public virtual bool MoveNext()
            {
                return false;
            }
            public void remove()
            {
                throw new System.NotSupportedException();
            }
            /// <summary>
            /// There is no position to rewind, so Reset changes nothing.
            /// </summary>
            public void Reset()
            {
            }
        }

        /// <summary>
        /// Behaves as if placed before the first slot of a zero-length list: the next index is 0,
        /// the previous index is -1, and neither direction yields an element.
        /// </summary>
        private class EmptyListIterator:IEnumerator
        {
            public virtual object Current {
                get {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            public int nextIndex()
            {
                return 0;
            }
            public int previousIndex()
            {
                return - 1;
            }
            public void remove()
            {
                throw new System.NotSupportedException();
            }
            public virtual bool MoveNext()
            {
                return false;
            }
            public bool hasPrevious()
            {
                return false;
            }
            public object previous()
            {
                throw new System.ArgumentOutOfRangeException();
            }
            public void add ( object o )
            {
            }
            public void set_Renamed ( object o )
            {
            }
            public void Reset ()
            {
            }
        }
	}
}
