using System.Collections;
using System;
using Collection = BusinessObjects.Enterprise.Lib.Collections;
using ListCollection = BusinessObjects.Enterprise.Lib.SupportClassCELIB.ListCollectionSupport;
using SetCollection = BusinessObjects.Enterprise.Lib.Collections.Set;

namespace BusinessObjects.Enterprise.Lib.Collections
{
	public class EmptyCollections
	{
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
		
        private class EmptyList:ListCollection
        {
            public int Count {
                get {
                    int result = 0;
                    return result;
                }
            }
            public bool Contains ( object obj )
            {
                bool result = false;
                return result;
            }
            public override object Get ( int index )
            {
                throw new IndexOutOfRangeException ( "Index: " + index );
            }
            public bool Remove ( object o )
            {
                bool result = false;
                return result;
            }
            public override IEnumerator GetEnumerator ()
            {
                IEnumerator result = (IEnumerator)ITERATOR;
                return result;
            }
            public override int IndexOf ( object o )
            {
                int result = - 1;
                return result;
            }
            public override int LastIndexOf ( object o )
            {
                int result = - 1;
                return result;
            }
            public override IEnumerator ListIterator ( int index )
            {
                IEnumerator result = (IEnumerator)LIST_ITERATOR;
                return result;
            }
        }
		
        private class EmptyIterator:IEnumerator
        {
            public virtual object Current {
                get {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            public virtual bool MoveNext()
            {
                bool result = false;
                return result;
            }
            public void remove()
            {
                throw new System.NotSupportedException();
            }
            public void Reset()
            {
            }
        }

        private class EmptyListIterator:IEnumerator
        {
            public virtual object Current {
                get {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            public int nextIndex()
            {
                int result = 0;
                return result;
            }
            public int previousIndex()
            {
                int result = - 1;
                return result;
            }
            public void remove()
            {
                throw new System.NotSupportedException();
            }
            public virtual bool MoveNext()
            {
                bool result = false;
                return result;
            }
            public bool hasPrevious()
            {
                bool result = false;
                return result;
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
