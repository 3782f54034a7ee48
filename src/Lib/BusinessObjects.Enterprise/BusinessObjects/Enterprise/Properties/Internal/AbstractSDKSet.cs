/*
 * Presents a property bag's array of nested bags as a set of element objects. m_elements holds one
 * slot per stored item at the same position, and slots stay null until read, when the subclass's
 * createCollectionObject builds and caches the object. Each constructor wraps the bag in a
 * PropertyArrayHelper and fills the null slots. A key helper is built only when a key ID is given,
 * and it enables lookup by key. Add, addNewObjectToCollection and remove change both the bag and
 * m_elements together, so that position i in one always matches position i in the other.
 */
using System;
using System.Collections;

using static BusinessObjects.Enterprise.Exception.SDKException;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Collections;

namespace BusinessObjects.Enterprise.Properties.Internal
{
	public abstract class AbstractSDKSet : Set, ISDKSet
	{

		/// <summary>
		/// When true, both remove overloads throw NotSupportedException.
		/// </summary>
		protected internal bool m_readonly;
		protected internal PropertyArrayHelper m_bag;
		/// <summary>
		/// Cache of element objects, indexed like the bag's items; a null entry means the object
		/// has not been created yet.
		/// </summary>
		protected internal IList m_elements;
		/// <summary>
		/// Null unless a key ID was passed; without it, lookup by key throws and findObject falls
		/// back to a linear scan.
		/// </summary>
		private SDKPropertyBagHelper m_bagHelper;
		/// <summary>
		/// Creates an object for a given position in the collection.
		/// <para>This method must be implemented to return the object of your
		///      collection for a given position.</para></summary>
		///
		/// <param name="index">The position of an object within the collection.</param>
		///
		/// <returns>An object of your collection at the given position.</returns>
		protected internal abstract object createCollectionObject(int index);

		protected AbstractSDKSet()
		{
		}

		/// <summary>
		/// Creates an AbstractSDKSet from a given PropertyBag.
		/// </summary>
		///
		/// <param name="bag">The PropertyBag that backs the set.</param>
		/// <param name="countID">The ID of the property that a value indicates how many elements are in the set.</param>
		/// <param name="isReadonly">Indicates whether to make the returned set readonly.</param>
		protected internal AbstractSDKSet( PropertyBag bag, int countID, object keyID, int baseID, bool isReadonly )
		{
			m_bag = new PropertyArrayHelper( bag, countID, baseID );
			// The capacity is only a hint; buildArray adds the real null slots so that every index
			// exists before any element is read.
			m_elements = new ArrayList( m_bag.size() );
			buildArray();
			if (keyID != null) {
				m_bagHelper = new SDKPropertyBagHelper( m_bag, keyID );
			}
			m_readonly = isReadonly;
		}

		protected internal AbstractSDKSet( PropertyBag bag, int countID, object keyID, bool isReadonly )
		{
			m_bag = new PropertyArrayHelper( bag, countID );
			m_elements = new ArrayList( m_bag.size() );
			buildArray();
			if (keyID != null) {
				m_bagHelper = new SDKPropertyBagHelper( m_bag, keyID );
			}
			
			m_readonly = isReadonly;
			
		}

		protected internal AbstractSDKSet( PropertyBag bag, int countID, bool isReadonly )
		{
			m_bag = new PropertyArrayHelper( bag, countID );
			m_elements = new ArrayList( m_bag.size() );
			buildArray();
			m_readonly = isReadonly;
		}


		/// <summary>
		/// Locks the set, finds the object by key or equality, then removes it by index; returns
		/// false when it is not present.
		/// </summary>
		public virtual bool remove( Object o )
		{
			lock( this )
			{

				if( m_readonly )
				{
					throw new System.NotSupportedException();
				}

				int index = findObject( o );

				if( index == -1 )
				{
					return false;
				}
				else
				{
					this.remove( index );
					return true;
				}
			}
		}


		public override int Count 
		{
			get
			{
				return m_elements.Count;
			}
		}


		public IEnumerator GetEnumerator()
		{
			// The enumerator reads the live set by index, so each element is created on demand as
			// enumeration reaches it.
			return new SDKEnumerator( this );
		}

		private class SDKEnumerator : System.Collections.IEnumerator
		{

			private AbstractSDKSet enclosingInstance;

			public void Reset()
			{
			}

			/// <summary>
			/// m_pos is the next index to hand out, and m_last is the index last returned, or -1
			/// before the first MoveNext.
			/// </summary>
			private int m_pos  = 0;
			private int m_last = -1;

			public SDKEnumerator(AbstractSDKSet enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void InitBlock(AbstractSDKSet enclosingInstance) 
			{
				this.enclosingInstance = enclosingInstance;
			}
			public object Current
			{
				get
				{
					object result;
					// Throws if MoveNext has not yet returned true.
					if (m_last >= 0 && m_last < Enclosing_Instance.Count) {
						result = Enclosing_Instance[m_last];
					}
					else 
						throw new System.ArgumentOutOfRangeException();
					return result;
				}
			}

			public AbstractSDKSet Enclosing_Instance 
			{
				get 
				{
					return enclosingInstance;
				}
			}

			public bool MoveNext()
			{
				// For a set of 2, the first two calls return true and set m_last to 0 and then 1;
				// the third call returns false and leaves both fields unchanged.
				bool result = m_pos < Enclosing_Instance.Count;
				if (result)
					m_last = m_pos++;
				return result;
            }

			public void Remove()
			{
				if (m_last < 0)
					throw new System.SystemException();
				Enclosing_Instance.Remove( m_last );
				if (m_last < m_pos)
					m_pos--;
				m_last = -1;
			}
		}
		public object this[ object key ]
		{
	
			get
			{
				if (m_bagHelper == null) {
					throw new System.NotSupportedException();
				}
				int index = m_bagHelper.find( key );
				// Returns null when the key helper finds no match.
				return index >= 0? this[ index ] : null;
			}
		}

		/// <summary>
		/// The first read of an index, for example 3, calls createCollectionObject(3) and stores
		/// the result, so later reads return the same instance.
		/// </summary>
		private object this[ int index ]
		{
			get
			{
				object result;
	            object value = m_elements[ index ];
				if (value != null) {
					result = value;
				}
				else {
					result = createCollectionObject( index );
					m_elements[ index ] = result;
				}

				return result;
			}
		}

	
		/// <summary>
		/// Returns false if an equal element is already present; otherwise it appends a new nested
		/// bag and copies the element's properties into it.
		/// </summary>
		public bool Add( object o )
		{
			if (!(o is ISDKElement))
				throw new System.NotSupportedException();

			int index = findObject( o );
			bool result;
			if (index != -1) {
				result = false;
			} else {
				IProperties po = (IProperties)(m_bag.Add( null, Property.BAG ).Value);
				ISDKElement el = (ISDKElement)o;
				el.copy( po );

				if (m_bagHelper != null) {
					m_bagHelper.Add();
				}
				// A null placeholder means the set's own object for this item is built later from
				// the stored bag, not taken from the argument.
				m_elements.Add( null );

				result = true;
			}
			return result;
		}

		/// <summary>
		/// Unlike Add, the given object adopts the new nested bag and is cached directly, so later
		/// reads return this same instance.
		/// </summary>
		protected internal virtual bool addNewObjectToCollection( ISDKElement newObject )
		{
			int index = findObject( newObject );
            bool result;
			if (index != -1) {
				result = false;
			} else {
				IProperties po = (IProperties)(m_bag.Add( null, Property.BAG ).Value);
				newObject.assumeProperties( po );

				if (m_bagHelper != null) {
					m_bagHelper.Add();
				}
				m_elements.Add( newObject );

				result = true;
			}
			return result;
		}

		/// <summary>
		/// Finds the given object within the set.
		/// </summary>
		///
		/// <param name="o">The object to find.</param>
		///
		/// <returns> The index of the object if found, -1 if not found.</returns>
		protected internal virtual int findObject( object o )
		{
			int index;
			if (m_bagHelper != null) {
				index = m_bagHelper.find( o );
				if (index != - 1) {
					return index;
				}
			}
			index = 0;
			if (o == null) {
				foreach (object dummy in this) {
					if (dummy == null) {
						return index;
					}
					index++;
				}
			} else {
				foreach (object dummy in this) {
					if (o.Equals( dummy )) {
						return index;
					}
					index++;
				}
			}
			return -1;
		}

		private void buildArray()
		{
			for ( int i = 0; i < m_bag.size(); i++ )
			{
				m_elements.Insert( i, null );
			}
		}


		/// <summary>
		/// Removes the cached slot and the bag item at the same index to keep their positions
		/// aligned; the bag is changed through the key helper when one exists.
		/// </summary>
		private object remove( int index )
		{
			if (m_readonly) {
				throw new System.NotSupportedException();
			}

			// May be null if the element was never read.
			object result = m_elements[ index ];

			m_elements.RemoveAt( index );

			if (m_bagHelper == null) {
				m_bag.Remove( index );
			} else {
				m_bagHelper.Remove( index );
			}
			return result;
		}
	}
}
