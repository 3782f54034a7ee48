using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Properties;


namespace BusinessObjects.Enterprise.Properties.Internal
{


	/// <summary>
	/// Abstract base class for lists with element creation on demand.
	/// </summary>
	public abstract class AbstractSDKList : ISDKList 
	{
		#region Properties

		/// <summary>
		/// Gets or sets the element at a given index.
		/// </summary>
		/// <remarks>
		/// The semantics of setting elements are unclear. 
		/// <para>Currently, you cannot set elements. Use property Getter to create elements on demand.</para>
		/// </remarks>
		/// <param name="index">Zero-based index of the element.</param>
		/// <returns>Instance of concrete SDK implementation of ISDKList.</returns>
		[System.Runtime.CompilerServices.IndexerName("ArrayElementByIndex")]
		public virtual object this[int index]
		{
			get 
			{
				object toReturn = m_elements[index];
				if (toReturn == null)
				{
					toReturn = createCollectionObject(index);
					m_elements[index] = toReturn;
				}
				return toReturn;
			}

			set
			{
				throw new System.NotSupportedException("Setting elements at a specific index is not supported; use getter to create new element.");
			}
		}

		/// <summary>
		/// Gets the total number of elements in this list.
		/// </summary>
		public virtual int Count { get { return m_elements.Count; } }
		#endregion

		#region Data Members

		/// <summary>
		/// Flags this list as being read-only.
		/// </summary>
		private bool m_readonly;

		/// <summary>
		/// The list of elements.
		/// </summary>
		private IList m_elements;

		/// <summary>
		/// Helper instance for this list's property bag.
		/// </summary>
		private SDKPropertyBagHelper m_bagHelper;

		/// <summary>
		/// Helper instance for this list's raw array property bag.
		/// </summary>
		protected internal PropertyArrayHelper m_bag;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of Abstract<!-- -->SDKList.
		/// </summary>
		protected AbstractSDKList(){}

		/// <summary>
		/// Initializes a new instance of Abstract<!-- -->SDKList using the specified property set, ID properties, and read-this.
		/// </summary>
		/// <param name="bag">Property bag set containing this instance's raw data.</param>
		/// <param name="countID">Property ID for getting the total number of elements in this list.</param>
		/// <param name="keyID">Key property ID for concrete instances in this list's associated raw array data.</param>
		/// <param name="useKeyID">True to operate using the given key ID; false to use positional indexing.</param>
		/// <param name="baseID">Base property ID where the raw data of these elements is stored.</param>
		/// <param name="isReadOnly">True to set this list to be read-only; false to be read-write.</param>
		protected internal AbstractSDKList(PropertyBag bag, int countID, 
			object keyID, bool useKeyID, int baseID, bool isReadOnly)
		{
			m_bag = new PropertyArrayHelper(bag, countID, baseID);
			m_elements = new System.Collections.ArrayList(m_bag.size());
			buildArray();
			if (useKeyID)
			{
				m_bagHelper = new SDKPropertyBagHelper(m_bag, keyID);
			}
			m_readonly = isReadOnly;
		}

		/// <summary>
		/// Initializes a new instance of Abstract<!-- -->SDKList using the specified count and key properties, and read-this.
		/// </summary>
		/// <param name="bag">Property bag set containing this instance's raw data.</param>
		/// <param name="countID">Property ID for getting the total number of elements in this list.</param>
		/// <param name="keyID">Key property ID for concrete instances in this list's associated raw array data.</param>
		/// <param name="useKeyID">True to operate using the given key ID; false to use positional indexing.</param>
		/// <param name="isReadOnly">True to set this list to be read-only; false to be read-write.</param>
		protected internal AbstractSDKList(PropertyBag bag, int countID, 
			object keyID, bool useKeyID, bool isReadOnly)
		{
			m_bag = new PropertyArrayHelper(bag, countID);
			m_elements = new System.Collections.ArrayList(m_bag.size());
			buildArray();
			if (useKeyID)
			{
				m_bagHelper = new SDKPropertyBagHelper(m_bag, keyID);
			}
			m_readonly = isReadOnly;
		}

		/// <summary>
		/// Initializes a new instance of Abstract<!-- -->SDKList with the specified property bag and read-this.
		/// </summary>
		/// <param name="bag">Property bag set containing this instance's raw data.</param>
		/// <param name="isReadOnly">True to set this list to be read-only; false to be read-write.</param>
		protected internal AbstractSDKList(PropertyBag bag, bool isReadOnly)
		{
			m_bag = new PropertyArrayHelper(bag);
			m_elements = new System.Collections.ArrayList(m_bag.size());
			m_readonly = isReadOnly;
			buildArray();
		}
		#endregion

		/// <summary>
		/// Gets the list element with the specified string key.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ArrayElementByIndex")]
		public object this[string key]
		{
			get
			{
				lock (this)
				{				
					if (m_bagHelper == null) 
					{
						throw new System.NotSupportedException("");
					}
					int index = m_bagHelper.getIndex(key);
					return (index >= 0) ? this[index] : null;
				}
			}
		}

		/// <summary>
		/// Removes the list element at the specified index
		/// </summary>
		/// <param name="index">The index of the element to be removed.</param>
		public virtual void RemoveAt(int index)
		{
			if (m_readonly)
			{
				throw new System.NotSupportedException("Elements cannot be removed since this list is read-only.");
			}
			object e = this[index];
			m_elements.RemoveAt(index);
			if (m_bagHelper != null)
			{
				m_bagHelper.RemoveAt(index);
			}
			else
			{
				m_bag.Remove(index);
			}
		}

		/// <summary>
		/// Removes the specified element from this list using IndexOf() to find the element.
		/// </summary>
		/// <param name="value">The object to be removed</param>
		public virtual void Remove(object value)
		{
			if (m_readonly)
			{
				throw new System.NotSupportedException("Elements cannot be removed since this list is read-only.");
			}
			int i = m_elements.IndexOf(value);
			if (i >= 0) // if object found in list
			{
				RemoveAt(i);
			}
		}

		/// <summary>
		/// Adds a fresh empty child propertyBag to this list.
		/// </summary>
		/// <returns>The newly generated element after adding it. Use this to access the newly added element.</returns>
		protected object AddNewObjectToCollection()
		{
			int index = m_elements.Count;
			m_elements.Add(null);
			if (m_bagHelper != null)
			{
				m_bagHelper.Add();
			}
			m_elements[index] = createCollectionObject(index);
			return m_elements[index];
		}

		/// <summary>
		/// adds a new child element of a given type
		/// </summary>
		/// <param name="newObject">The object to add to the collection</param>
		protected internal virtual void addNewObjectToCollection(ISDKElement newObject)
		{
			IProperties bag = (IProperties)(m_bag.Add(null, Property.BAG)).Value;
			newObject.assumeProperties(bag);
			m_elements.Add(newObject);
			if (m_bagHelper != null)
			{
				m_bagHelper.Add();
			}
		}

		private void buildArray()
		{
			for (int i = 0; i < m_bag.size(); i++)
			{
				m_elements.Insert(i, null);
			}
		}

		/// <summary>
		/// Returns the index position of the specified list element object.
		/// </summary>
		/// <param name="value">List element object for which to obtain the index position.</param>
		/// <returns>The position if found; -1 to denote not found.</returns>
		public int findObject(object value)
		{
			if (m_bagHelper != null) 
			{
				int pos = m_bagHelper.find(value);
				if (pos >= 0) 
				{
					return pos;
				}
			}

			// Since this is a generic list, we do not have a specific key on which we can
			// use a hashtable to perform this lookup.  The best way to handle this is to
			// search through all of our elements comparing them until we find one that is
			// .Equal() to the specified object (value).  When we find one, we return its 
			// index.
			int i = 0;
			if (value == null)
			{
				foreach (Object obj in this)
				{
					if (obj == null)
						return i;
					i++;
				}
			}
			else
			{
				foreach (Object obj in this)
				{
					if (value.Equals(obj))
						return i;
					i++;
				}
			}
			return -1;
		}
		#region ICollection Members

		/// <summary>
		/// Gets an enumerator for this list.
		/// </summary>
		/// <returns>An enumerator for this list.</returns>
		public IEnumerator GetEnumerator()
		{
			ArrayList elements = new ArrayList(m_elements.Count);
			for (int i = 0; i < m_elements.Count; i++)
				elements.Add(this[i]);
			return elements.GetEnumerator();
		}

		/// <summary>
		/// Copies the contents of this list to another list, beginning at the specified index.
		/// </summary>
		/// <param name="array">Target array of the contents to be copied.</param>
		/// <param name="index">Zero-based index in the target array where the copied contents will begin to be stored.</param>
		public void CopyTo(Array array, int index)
		{
			for (int i = 0; i < m_elements.Count; i++)
				array.SetValue(this[i], index + i);
		}

		#endregion

		#region IList Members

		/// <summary>
		/// Removes all the elements from this list.
		/// </summary>
		public void Clear()
		{
			if (m_readonly)
			{
				throw new System.NotSupportedException("This list cannot be cleared since it is read-only.");
			}
			for (int i = this.Count - 1; i >= 0; i--)
			{
				this.RemoveAt(i);
			}
		}

		/// <summary>
		/// Determines if the specified object is contained in this list. 
		/// </summary>
		/// <param name="value">The specified object.</param>
		/// <returns>True since value is contained in this list; false otherwise.</returns>
		public bool Contains(object value)
		{
			return m_elements.IndexOf(value) >= 0;
		}

		/// <summary>
		/// Inserts the specified object at the specified index of this list.
		/// </summary>
		/// <param name="index">Index at which the insertion will occur.</param>
		/// <param name="value">The object to be inserted.</param>
		public void Insert(int index, object value)
		{
			throw new System.NotSupportedException("Inserting elements into this list is not supported.");
		}

		/// <summary>
		/// Gets the index of the specified object.
		/// </summary>
		/// <param name="o">The object to look for.</param>
		/// <returns>Index of the specified object.</returns>
		public int IndexOf(Object o)
		{
			return m_elements.IndexOf(o);
		}

		/// <summary>
		/// Adds the specified element, with its properties, to this list.
		/// </summary>
		/// <param name="o">The element (an ISDKElement) to be added to the list.</param>
		public int Add(Object o)
		{
			if (m_readonly)
			{
				throw new System.NotSupportedException("Elements cannot be added since this list is read-only.");
			}
			addNewObjectToCollection((ISDKElement) o);
			return m_elements.Count - 1;
		}
		#endregion

		#region ICollection Members


		/// <summary>
		/// Gets a boolean value flagging if this list is synchronized.
		/// </summary>
		/// <value><code>true</code> if this list is synchronized; otherwise, <code>false</code>.</value>
		public virtual bool IsSynchronized
		{
			get
			{
				return m_elements.IsSynchronized;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to this list.
		/// </summary>
		public virtual object SyncRoot
		{
			get
			{
				return m_elements.SyncRoot;
			}
		}

		#endregion

		#region IList Members


		/// <summary>
		/// Gets a value that determines if the <see cref="Object"/> represents a fixed list.
		/// </summary>
		/// <value>Always false.</value>
		public virtual bool IsFixedSize
		{
			get
			{
				// The SDK infrastructure does not support fixed lists.
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating if this object is read-only.
		/// </summary>
		/// <value><code>true</code> if this object is read-only; otherwise, <code>false</code>.</value>
		/// <remarks>API clients may use this value to determine if they can modify this object instance.</remarks>
		public virtual bool IsReadOnly
		{
			get
			{
				return m_readonly;
			}
		} 

		/// <summary>
		/// Gets a new element of type objectCollection instance.
		/// </summary>
		/// <param name="index">Index in this collection for a new element.</param>
		/// <returns>A new object collection instance type.</returns>
		protected abstract object createCollectionObject(int index);
		#endregion
	}
}
