using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Encryption;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Collections;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	public class PropertyBag: System.Collections.IEnumerable,IPropertyChangeListener{
        /// <summary>
        /// Walks visible property values, then hidden ones. Reset and remove do nothing, so an
        /// instance can be walked only once.
        /// </summary>
        private class AnonymousClassIterator : System.Collections.IEnumerator
        {
            private void InitBlock(PropertyBag enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
                m_current = Enclosing_Instance.m_mapByID.Values.GetEnumerator();
                m_hiddenIter = Enclosing_Instance.m_hiddenMapByID.Values.GetEnumerator();
            }
            virtual public System.Object Current
            {
                get
                {
                    try
                    {
                        return m_current.Current;
                    }
                    catch (System.ArgumentOutOfRangeException aoore)
                    {
                        // A failing read on the visible enumerator switches to the hidden one
                        // once. A failure on the hidden enumerator is rethrown.
                        if (m_current != m_hiddenIter)
                        {
                            m_current = m_hiddenIter;
                            return m_current.Current;
                        }
                        throw aoore;
                    }
                }

            }
            private PropertyBag enclosingInstance;
            public PropertyBag Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private System.Collections.IEnumerator m_current;
            private System.Collections.IEnumerator m_hiddenIter;
            public AnonymousClassIterator(PropertyBag enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            virtual public bool MoveNext()
            {
                bool result;
                if (!m_current.MoveNext())
                {
                    if (m_current == m_hiddenIter)
                        result = false;
                    else
                    {
                        m_current = m_hiddenIter;
                        result = m_current.MoveNext();
                    }
                }
                else
                    result = true;

                return result;
            }
            virtual public void remove()
            {
            }
            virtual public void Reset()
            {
            }
        }
        class DefaultPropertyFactory : IPropertyFactory
        {
            public Property makeProperty(int id, Object value, int flag, PropertyBag container)
            {
                
                return new Property(id, value, flag, container);
            }

            public Property makeProperty(int id, Object value, int flags, int type, PropertyBag container)
            {
                
                return new Property(id, value, flags, type, container);
            }

            public PropertyBag makePropertyBag()
            {
                
                return new PropertyBag();
            }
        }
        /// <summary>
        /// Yields the Property values of visible entries first, then hidden entries. putAll relies
        /// on this to copy both maps.
        /// </summary>
        private class Enumerator : IEnumerator
        {
            internal Enumerator(PropertyBag parent)
            {
                visibleIter = parent.m_mapByID.GetEnumerator();
                hiddenIter = parent.m_hiddenMapByID.GetEnumerator();
            }
            public bool MoveNext()
            {
                _current = null;
                if (visibleIter.MoveNext())
                {
                    _current = visibleIter.Current;
                }
                else
                {
                    if (hiddenIter.MoveNext())
                    {
                        _current = hiddenIter.Current;
                    }
                }
                // Null marks the end once both enumerators are exhausted.
                return (_current != null);
            }

            public void Reset()
            {
                visibleIter.Reset();
                hiddenIter.Reset();
            }

            public object Current
            {
                get
                {
                    DictionaryEntry entry = (DictionaryEntry)_current;
                    return entry.Value;
                }
            }
            private IEnumerator visibleIter;
            private IEnumerator hiddenIter;
            private object _current;
        }

		private static readonly ILogger LOG = Lib.Tracing.TraceManager.getLogger(typeof(PropertyBag).FullName);
		private static readonly Lib.Properties.IPropertyFactory s_defaultFactory = new DefaultPropertyFactory();

		/// <summary>
		/// Holds the visible properties. Count, Keys, Values, containsKey and isEmpty see only this
		/// map.
		/// </summary>
		private Hashtable m_mapByID;
		
		// m_hiddenMapByID will allocated out of this 
		//     class. The cost of constructing new hashtable
		//     will be paid only if that bag contains
		//     hidden properties. 
		private Hashtable m_hiddenMapByID;

		//     A subscribing bag will receive notification about
		//     property changes to their contained properties.
		private IPropertyChangeListener m_listener;
		private IBagUnpackerFactory m_unpackerFactory;
		private Lib.Properties.IPropertyFactory m_factory;
		private bool m_dirty;
		private Lib.Encryption.Encryption  m_encrypter;

		public PropertyBag() : this(null)
		{
		}

		public PropertyBag(Lib.Properties.IPropertyFactory factory) {
			m_mapByID = new Hashtable();
			// Every bag starts out sharing the same empty map. putProperty swaps in a private
			// table on the first hidden property.
			m_hiddenMapByID = (Hashtable)Collections.EmptyCollections.MAP;
			m_dirty = false;
			if (factory == null) {
				m_factory = s_defaultFactory;
			}else{
				m_factory = factory;
			}
		}
        #region Immutable Operations

        /// <summary>
        /// Accesses the property with the given index. Like getItem, it returns null if 
        /// the item is not found.
        /// </summary>
        /// <param name="index">the index of the property to be retrieved.</param>
        public virtual Property this[Object index] {
            get {
                return getItem(index);
            }
        }

        /// <summary>
        /// Gets the property factory.
        /// </summary>
        internal virtual Lib.Properties.IPropertyFactory Factory{
			get{
				return m_factory; 
			}
		}

        /// <summary>
        /// Gets an object that allows us to unpack the bag into an array.
        /// </summary>
        internal virtual Lib.Properties.IBagUnpackerFactory UnpackerFactory {
			get { 
				return m_unpackerFactory; 
			}
		}

        /// <summary>
        /// Returns information about the state of the property bag.
        /// </summary>
        public virtual bool IsDirty {
			get { 
				return m_dirty; 
			}
		}

        /// <summary>
        /// Gets the number of properties in the bag.
        /// </summary>
		public virtual int Count {
			get { 
				return m_mapByID.Count; 
			}
		}

        /// <summary>
        /// Gets all the properties in this bag, excluding the hidden properties.
        /// </summary>
		public virtual System.Collections.ICollection Values {
			get { 
				return m_mapByID.Values; 
			}
		}
        /// <summary>
        /// Gets or sets the Encrpyter
        /// </summary>
        public Lib.Encryption.Encryption Encrypter {
			get { 
				return m_encrypter; 
			}
			set { 
				m_encrypter = value; 
			}
		}

		#endregion

		#region Mutative Operations
		public virtual Lib.Properties.Property addItem(object id, object value, int flags = PropertyFlags.NONE) {
			// A container ignores the passed value and starts as an empty bag from the factory.
			// Callers copy contents in afterwards.
			if ((flags & PropertyFlags.CONTAINER) != 0) {
				value = m_factory.makePropertyBag();
			}
			int realID = IDHelper.object2Integer(id);
			LOG.assertNotNull(realID, "realId");
			// Encryption casts the value to string and needs Encrypter to be set. A null value is
			// stored unencrypted.
			if ((flags & PropertyFlags.ENCRYPTED) != 0 && value != null) 
				value = m_encrypter.encrypt((String)value);  
			// New properties are always marked dirty. The change also marks the bag dirty and
			// notifies the listener.
			Lib.Properties.Property p = m_factory.makeProperty(realID, value, flags | PropertyFlags.DIRTY, this);
			putProperty(realID, p);
			propertyChange(p);
			return p;
		}

        /// <summary>
        /// Adds a property change listener. In Threory there can be only one
        /// listener.
        /// </summary>
        public virtual void addPropertyChangeListener(IPropertyChangeListener listener) {
			// Only one listener is kept. A second call replaces the first after logging the
			// assertion.
			LOG.assertLog(m_listener == null, "addPropertyChangeListener(): m_listener should be null");
			m_listener = listener;
		}

        /// <summary>
        /// Cleans up all changes and makes future change checks relative
        /// to the PropertyBag's current state. Removes all properties which
        /// have been marked for deletion.
        /// </summary>
		public virtual void cleanupChanges() {
			// Keys are collected first and removed after the loop, because removing from a
			// Hashtable while enumerating its keys invalidates the enumerator.
			ArrayList removedKeys = new ArrayList();
			foreach(Object key in m_mapByID.Keys){
				Lib.Properties.Property p = (Lib.Properties.Property)m_mapByID[key];
                // Check to see if the property has been marked for removal.
                if (p.isFlagSet(PropertyFlags.DELETED))
                    removedKeys.Add(key);
				else
					p.clearFlag(PropertyFlags.DIRTY);
			}
			foreach(Object key in removedKeys){
				m_mapByID.Remove(key);
			}

			removedKeys.Clear();
			foreach(object key in m_hiddenMapByID.Keys){
				Lib.Properties.Property p = (Lib.Properties.Property)m_hiddenMapByID[key];
                // Check to see if the property has been marked for removal.
                if (p.isFlagSet(PropertyFlags.DELETED))
                    removedKeys.Add(key);
                else
                    p.clearFlag(PropertyFlags.DIRTY);
            }
			foreach(Object key in removedKeys){
				m_hiddenMapByID.Remove(key);
			}
			m_dirty = false;
		}

        /// <summary>
        /// Clears all the values associated with the property bag.
        /// Also clears the values of the hidden set of properties.
        /// </summary>
		public virtual void Clear() {
			IEnumerator i = m_mapByID.Values.GetEnumerator();
			IEnumerator j = m_hiddenMapByID.Values.GetEnumerator();
			// When the visible enumerator ends, i switches to the hidden one exactly once, and the
			// i != j test stops a second switch. The properties remain; only their values become
			// null.
			while(i.MoveNext() || i!=j && (i = j).MoveNext()){
				Lib.Properties.Property p = (Lib.Properties.Property) i.Current;
				p.RawValue = null;
			}
		}

		public bool containsKey(object key) {
			// Hidden properties are not found here, unlike in getItem.
			return m_mapByID.Contains(key);
		}

		public bool containsValue(object value) {
			throw new NotSupportedException();
		}


		public virtual PropertyBag copy() {
			PropertyBag p = m_factory.makePropertyBag();
			// The listener is not set on the copy.
			p.m_unpackerFactory = this.m_unpackerFactory;
			p.m_encrypter = m_encrypter;
			foreach(Lib.Properties.Property c in m_mapByID.Values){
				Lib.Properties.Property newProp = c.copyTo(p);
				p.m_mapByID[newProp.ID] = newProp;
			}
			if (m_hiddenMapByID.Values.Count > 0) {
				// Sized to the exact count with load factor 1.0. With no hidden entries, the copy
				// keeps its initial hidden map.
				p.m_hiddenMapByID = new Hashtable(m_hiddenMapByID.Values.Count, 1.0F);
				foreach(Lib.Properties.Property c in m_hiddenMapByID.Values){
					Lib.Properties.Property newProp = c.copyTo(p);
					p.m_hiddenMapByID[newProp.ID] = newProp;
				}
			}
			return p;
		}

		public virtual object delete(object key) {
			// Removes the entry from the map, unlike Remove, which keeps it and only clears its
			// value. The hidden map is checked only when no visible entry exists.
			object o = m_mapByID[key];
			m_mapByID.Remove(key);
			if (o == null) {
				o = m_hiddenMapByID[key];
				m_hiddenMapByID.Remove(key);
			}
			return o;
}

        /// <summary>
        /// Retrieves the property given the id
        /// </summary>
        /// <param name="id">used to uniquely identify the requested property</param>
		public virtual Lib.Properties.Property getItem(object id) {
			int realID = IDHelper.object2Integer(id);
			LOG.assertNotNull(realID, "realId");
			Lib.Properties.Property v = (Lib.Properties.Property)m_mapByID[realID];
			// Visible entries take precedence over hidden ones with the same ID.
			return (v != null) ? v : (Lib.Properties.Property) m_hiddenMapByID[realID];
		}

        /// <summary>
        /// Retreives the boolean value corresponding to the id from the map.
        /// </summary>
    	public virtual bool GetBoolean(object id) {
			Lib.Properties.Property p = getItem(id);
			bool v;
			// A missing property yields the type's default. A present property is converted by
			// Property even when its value is null.
			if(p == null) {
				v = false;
			} else {
				v = p.Boolean;
			}
			return v;
		}

        /// <summary>
        /// Retreives the date value corresponding to the id from the map.
        /// </summary>
		public virtual System.DateTime GetDate(object id) {
			Lib.Properties.Property p = getItem(id);
			System.DateTime v;
			if(p == null) {
				// A missing property reads as DateTime.MinValue.
				v = System.DateTime.MinValue;
			} else {
				v = p.Date;
			}
			return v;
		}

        /// <summary>
        /// Retreives the double value corresponding to the id from the map.
        /// </summary>
		public virtual double GetDouble(object id) {
			Lib.Properties.Property p = getItem(id);
			double d; 
			if(p == null) {
				d = 0D;
			} else {
				d = p.Double;
			}
			return d;
		}

        /// <summary>
        /// Retreives the int value corresponding to the id from the map.
        /// </summary>
		public virtual int GetInt(object id) {
			Lib.Properties.Property p = getItem(id);
			int v;
			if (p == null) {
				v = 0;
			} else {
				v = p.Int;
			}
			return v;
		}

        /// <summary>
        /// Retreives the long value corresponding to the id from the map.
        /// </summary>
		public virtual long GetLong(object id) {
			Lib.Properties.Property p = getItem(id);
			long v;
			if(p == null) {
				v = 0L;
			} else {
				v = p.Long;
			}
			return v;
		}

        /// <summary>
        /// Retreives the PropertyBag value corresponding to the id from the map.
        /// </summary>
		public virtual PropertyBag GetPropertyBag(object id) {
			Lib.Properties.Property p;
			p = getItem(id);
			return (p != null) ? p.PropertyBag : null;
		}
        /// <summary>
        /// Retreives the string value corresponding to the id from the map.
        /// </summary>
		public virtual string GetString(object id) {
			Lib.Properties.Property p = getItem(id);
			string v;
			if (p == null) {
				v = null;
			} else {
				v = p.String;
			}
			return v;
		}
	
        /// <summary>
        /// Checks if the bag is empty.
        /// </summary>
		public bool isEmpty() {
			return (m_mapByID.Count==0);
		}

        /// <summary>
        /// Notifies the listeners of a property's change.
        /// </summary>
		private void notifyPropertyChange(Lib.Properties.Property changed) {
			if (m_listener != null)
			{
                m_listener.propertyChange(changed);
			}
		}

		public virtual void propertyChange(Lib.Properties.Property changed) {
			m_dirty = true;
			notifyPropertyChange(changed);
		}

		public object put(object key, object value) {
			throw new NotSupportedException();
		}

		public void putAll(System.Collections.IEnumerable t) {
			// Only bags are accepted; any other IEnumerable throws NotSupportedException.
			if (!(t is PropertyBag)) {
				throw new NotSupportedException();
			}
			PropertyBag bag = (PropertyBag) t ;
			System.Collections.IEnumerator i = bag.GetEnumerator();
			while(i.MoveNext()) {
				Lib.Properties.Property p = (Lib.Properties.Property) i.Current;
				addProperty(p);
			}
		}

        /// <summary>
        /// Clears the value of the property and returns the property.
        /// </summary>
		public object Remove(object key) {
            Lib.Properties.Property p = getItem(key);
            if (p != null)
            {
                // The property stays in the bag with a null value. Use delete to drop the entry
                // itself.
                p.RawValue = null;
            }
			return p;
		}

        /// <summary>
        /// Removes the property change listener.
        /// </summary>
		public virtual void removePropertyChangeListener(IPropertyChangeListener listener) {
			LOG.assertLog(listener == m_listener, "removePropertyChangeListener(): listner and m_listner should be the same object");
			m_listener = null;
		}

        /// <summary>
        /// Sets the value of a property with a given id.
        /// </summary>
		public void SetProperty(object id, Object value) {
			Lib.Properties.Property p = getItem(id);
			// Hidden properties are also updated in place. A missing ID gets a new property with
			// no flags.
			if (p != null) {
				p.Value = value;
			}
            else
            {
				addItem(id, value, PropertyFlags.NONE);
			}
		}

		#endregion
        /// <summary>
        /// Outputs the contents of the bag.
        /// </summary>
		public void dump() {
			Debug.WriteLine(String.Format("PropertyBag dump - {0} Properties", Count));
			Debug.Indent();
            int i = 0;
			// Only visible properties are listed.
			foreach(object id in Keys){
				object val = getItem(id);
                // Message format string.
                string msgFormat = "P#{0}: {1}({2})={3}\n";
                // Provide the arguments for the message format string.
                object[] args = new object[4];
                // Index of the property.
                args[0] = i++;
                // Value of the property ID.
                args[1] = IDHelper.idToName(Convert.ToInt32(id));
                // Raw ID.
                args[2] = id;
                // String representing the value of the property.
                args[3] = (val == null) ? "null" : val.ToString();
    			Debug.WriteLine(String.Format(msgFormat, args));
			}
		    Debug.Unindent();
		}

		public override string ToString() {
			StringWriter os = new StringWriter();
			os.Write("(");
			System.Collections.IEnumerator i = m_mapByID.GetEnumerator();
			bool notFirst = false;
			while(i.MoveNext()){
				if (notFirst) {
					os.Write(" ");
				}
				System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry)i.Current;
				os.Write("(");
				os.Write(IDHelper.idToName((int)entry.Key));
				os.Write(" ");
				os.Write(entry.Value.ToString());
				os.Write(")");
				notFirst = true;
			}
			os.Write(")");
			return os.ToString();
		}

		public virtual void unpack(Lib.Properties.IBagUnpacker unpacker) {
			// Both maps are emptied before the unpacker is rewound and merged, so the bag ends up
			// holding only the unpacked properties.
			m_mapByID.Clear();
			m_hiddenMapByID.Clear();
			unpacker.Reset();
			merge(unpacker);
		}

		public virtual void merge(Lib.Properties.IBagUnpacker unpacker) {
			m_unpackerFactory = unpacker.NestedUnpackerFactory;
			while(unpacker.MoveNext()) {
				Lib.Properties.Output output = (Lib.Properties.Output)unpacker.Current;
				if (output != null && output != Output.UNSUPPORTEDTYPE) {
					// Unpacked properties bypass addItem, so they are not marked dirty and no
					// listener is notified. m_dirty is reset afterwards, making the unpacked state
					// the baseline.
					Lib.Properties.Property p = m_factory.makeProperty(output.m_id, output.m_value, output.m_flags, this);
					putProperty(output.m_id, p);
				}
			}
			m_dirty = false;
			if (LOG.isDebugEnabled()) {
				LOG.debug("merge(): size=" + m_mapByID.Count);
			}
		}

		internal virtual void addProperty(Lib.Properties.Property prop) {
			int propID = prop.ID;
			Lib.Properties.Property existingProp = getItem(propID);
			// A property marked DELETED is replaced outright by a copy owned by this bag.
			if (existingProp == null || existingProp.isFlagSet(PropertyFlags.DELETED)) {
				//Creates a new Property object with all the properties of the old except the container.
				putProperty(propID, prop.copyTo(this));
			} else {
				LOG.assertLog(existingProp.IsContainer == prop.IsContainer,
					      "addProperty(): flags should be the same");
				if (existingProp.IsContainer) {
					PropertyBag bag = existingProp.PropertyBag;
					// An empty container, with no visible or hidden entries, takes the other
					// property wholesale. A filled one merges the other's properties into itself
					// recursively.
					if (bag.Count == 0 && bag.m_hiddenMapByID.Count == 0) {
						existingProp.cloneFrom(prop);
					} else {
						bag.putAll(prop.PropertyBag);
					}
				} else {
					existingProp.cloneFrom(prop);
				}
			}
		}

		internal virtual void cloneFromNonValueProperties(PropertyBag other) {
			m_unpackerFactory = other.m_unpackerFactory;
			m_encrypter = other.m_encrypter;
		}

		public virtual System.Collections.ICollection hiddenValues() {
			return m_hiddenMapByID.Values;
		}

		private void putProperty(int id, Lib.Properties.Property prop) {
			// An ID lives in only one map. A hidden property for an already visible ID loses its
			// HIDDEN flag and replaces the visible entry.
			if (prop.isFlagSet(PropertyFlags.HIDDEN)) {
				object o = m_mapByID[id];
				if (o != null) {
					prop.clearFlag(PropertyFlags.HIDDEN);
					m_mapByID[id] = prop;
				} else {
					// The shared empty map is replaced by a private table before the first write.
					if (m_hiddenMapByID == Collections.EmptyCollections.MAP)
						m_hiddenMapByID = new Hashtable(1, 1.0F);
					m_hiddenMapByID[id] = prop;
				}
				return;
			}
            // Check to see if the ID already exists and whether it needs to be hidden.
			if (m_hiddenMapByID[id] != null) {
				// A visible property for an ID that is already hidden becomes hidden and replaces
				// the hidden entry.
				prop.setFlag(PropertyFlags.HIDDEN);
				m_hiddenMapByID[id] = prop;
			} else {
				m_mapByID[id] = prop;
			}
		}

        /// <summary>
        /// Removes all properties from the bag.
        /// </summary>
		public virtual void removeAll() {
			// Unlike Clear, this drops the properties themselves from both maps.
			m_mapByID.Clear();
			m_hiddenMapByID.Clear();
		}

		public virtual void touchAll() {
			foreach(Lib.Properties.Property p in m_mapByID.Values) {
				// Hidden properties are not marked dirty.
				p.Flags |= PropertyFlags.DIRTY;
			}
			m_dirty = true;
		}

		public virtual System.Collections.IEnumerator GetEnumerator() {
			return new Enumerator(this);
		}

		public System.Collections.ICollection Keys {
			get { 
				return m_mapByID.Keys; 
			}
		}
 	}
}
