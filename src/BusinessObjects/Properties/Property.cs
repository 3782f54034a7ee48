/*
 * Holds one bag entry: an ID, a value, bit flags, a type code, and the PropertyBag that owns it.
 * Flags are added from the value's runtime type by syncFlags. A container or binary value may be
 * held in its packed form, and Value converts it on first read, storing the converted result in
 * m_value. Assignments through Value go through RawValue, which updates the type and flags, marks
 * the property DIRTY and notifies the container. Nested bags register their owning property as a
 * listener, so a change deep inside bubbles up through each level of containers.
 */
using System;
using System.Globalization;

using BusinessObjects.Enterprise.Lib.Misc;

namespace BusinessObjects.Enterprise.Lib.Properties 
{
	/// <summary> 
	/// This is the smallest unit of a <code>PropertyBag</code>.
	/// 
	/// <blockquote><tt>| readOnly | indexed | dirty | dateTime | bag | toBeDeleted | switch($recurs) | hidden |</tt></blockquote>
	/// 
	/// </summary>
	public class Property : IComparable ,IPropertyChangeListener 
	{
		public void  setFlag(int flag) 
		{
			m_flags |= flag;
		}

		public void  clearFlag(int flag) 
		{
			m_flags &= ~flag;
		}

		public Boolean isFlagSet(int flag) 
		{
			// True only when every bit in the mask is set; isFlagSet(BAG | DIRTY) is false if only
			// BAG is set.
			return (m_flags & flag) == flag;
		}

		public virtual int getFlags() 
		{
			return m_flags;
		}

		public virtual int getType() 
		{
			return m_type;
		}

		public int Flags {
			get 
			{
				return m_flags;
			}
			set 
			{
				// Assigning ORs the bits in and never removes any; clearFlag is the only way to
				// drop a flag.
				m_flags = m_flags | value;
			}
		}

		public Boolean IsContainer {
			get 
			{
				// The BAG flag may come from the constructor's flags, so a still-packed string
				// value counts as a container as well.
				return m_value != null && isFlagSet(BAG);
			}
		}

		public bool Boolean {
			get 
			{
				// These typed getters read through Value, so containers are unpacked and binary
				// values are decoded first.
				return Convert.ToBoolean(Value);
			} 
		}

		public DateTime Date {
			get 
			{
				if (Value is DateTime) 
				{
					return (DateTime)Value;
				}
				else 
				{
					// explicitly use the InvariantFormat to make sure the
					// numeric value is read consistently across all
					// languages.
					//
					try 
					{
						// Non-date values are read as OLE Automation date numbers using the
						// invariant culture, the form ObURLPacker writes; text that will not parse
						// as a number falls back to Convert.ToDateTime with the current culture.
						double value2 = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
						return DateTime.FromOADate(value2);
					}
					catch (FormatException) 
					{
						return Convert.ToDateTime(Value);
					}
				}
			}
		}

		public double Double {
			get 
			{
				return Convert.ToDouble(Value, CultureInfo.InvariantCulture);
			} 
		}

		public int ID {
			get 
			{
				return m_id;
			} 
		}

		public int Int {
			get 
			{
				return Convert.ToInt32(Value);
			} 
		}

		public long Long {
			get 
			{
				return Convert.ToInt64(Value);
			} 
		}

		public PropertyBag PropertyBag {
			get 
			{
				object pb = Value;
				if (pb is PropertyBag) 
				{
					//
					// if we already were unpacked once, then there are
					// (rare) cases we could have cloned another PropertyBag into
					// this property bag - return as is
					//
					return (PropertyBag)pb;
				}
				else 
				{
					// On this path the unpacked bag is not stored in m_value, so each read builds
					// a new bag.
					return unpackBag(m_value);
				}
			}
		}

		public string String {
			get 
			{
				return Convert.ToString(Value);
			} 
		}

		public object Value {
			get 
			{
				// The container check comes first; a converted value replaces m_value, so the
				// conversion runs only once.
				if (m_value != null && IsContainer && !(m_value is PropertyBag)) 
				{
					m_value = unpackBag(m_value);
				}
				else if (Binary && m_value != null && !(m_value is byte[])) 
				{
					// Binary values held as text are treated as base64; the cast requires the
					// stored value to be a string.
					m_value = Convert.FromBase64String((string)m_value);
				}
				return m_value;
			}
			set 
			{
				// Encryption uses the container's Encrypter before storing, and the cast means an
				// encrypted property accepts only strings.
				if (isFlagSet(ENCRYPTED) && value != null)
					value = m_container.Encrypter.encrypt((string)value);

				RawValue = value;
			}
		}

		public virtual bool Binary {
			get 
			{
				return isFlagSet(BINARY);
			}
		}

		public bool Dirty {
			get 
			{
				return isFlagSet(DIRTY);
			}
		}

		internal object RawValue {
			get 
			{
				return m_value;
			}

			set 
			{
				// The type code is recomputed only when there was no previous value or the new
				// value is not an instance of the previous value's type; assigning null keeps the
				// old code.
				if (value != null) 
				{
					if (m_value == null) 
					{
						setType(value);
					}
					else if (!m_value.GetType().IsInstanceOfType(value)) 
					{ // BUG(1487)
						setType(value);
					}
				}

				m_value = value;		

				// syncFlags only adds flags, so flags derived from an earlier value remain set.
				syncFlags();
				
				// Every assignment marks the property dirty and notifies the container, even when
				// the value is unchanged.
				setFlag(DIRTY);
				notifyPropertyChanged();
			} 
		}

		private int m_flags = 0;

		protected internal Property(int id, object value, int flags, PropertyBag container) 
		{
			m_id = id;
			m_flags = flags;
			m_container = container;
			m_value = value;

			PropertyBag pb = (m_value as PropertyBag);
			if (pb != null) 
			{
				// Registering as a listener lets changes inside the nested bag mark this property
				// dirty; the container must be non-null here.
				pb.addPropertyChangeListener(this);
				pb.Encrypter = container.Encrypter;
			}

			syncFlags();

			setType(value);
		}

		protected internal Property(int id, object value, int flags, int type, PropertyBag container) 
		{
			m_id = id;
			m_flags = flags;
			m_container = container;
			m_value = value;

			PropertyBag pb = (m_value as PropertyBag);
			if (pb != null) 
			{
				pb.addPropertyChangeListener(this);
				pb.Encrypter = container.Encrypter;
			}

			// The type code is taken as given rather than derived with setType.
			m_type = type;

			syncFlags();
		}

		/// <summary>
		/// Get a string representation of the contents of this property object.
		/// </summary>
		/// <returns>A string object representing the contents of this object.</returns>
		public override string ToString() 
		{
			return m_value == null ? null : m_value.ToString();
		}

		public void propertyChange(Property changedProperty) 
		{
			// Called by a nested bag; it forwards to this property's own container, so changes
			// propagate level by level up to the top bag.
			setFlag(DIRTY);
			notifyPropertyChanged();
		}

		internal void notifyPropertyChanged() 
		{
			m_container.propertyChange(this);
		}

		private Int32 m_id;
		private object m_value;
		private int m_type;
		private PropertyBag m_container;

		internal Property copyTo(PropertyBag container) 
		{
			object val = m_value;
			// m_value is read directly, so a container that is still packed is copied as its
			// packed text.
			if (val is PropertyBag) 
			{
				PropertyBag subBag = container.Factory.makePropertyBag();
				subBag.cloneFromNonValueProperties((PropertyBag)val);
				subBag.putAll((PropertyBag)val);
				// Nested bags are deep-copied into a bag made by the target container's factory,
				// and byte arrays are duplicated; any other value object is shared by reference.
				val = subBag;	// forces clone
			}
			else if (val is byte[]) 
			{
				byte[] vv = (byte[]) val;
				val = new byte[vv.Length];
				Array.Copy(vv, (byte[]) val, vv.Length);
			}

			return container.Factory.makeProperty(
					m_id, 
					val, 
					m_flags | DIRTY,
					m_type,
					container);
		}

		internal virtual void cloneFrom(Property other) 
		{
			// Obviously, this gets called after all the bag is cloned
			m_flags = other.m_flags;
			object val = other.m_value;

			if (val is PropertyBag) 
			{
				// Works like copyTo, but copies into this property using its own container's
				// factory and does not notify the container.
				PropertyBag subBag = getContainer().Factory.makePropertyBag();
				subBag.cloneFromNonValueProperties((PropertyBag)val);
				subBag.putAll((PropertyBag)val);
				val = subBag;	// forces clone
			}
				// for binary data
			else if (val is byte[]) 
			{
				byte[] vv = (byte[])val;
				val = new byte[vv.Length];
				Array.Copy(vv, (byte[])val, vv.Length);
			}

			m_value = val;
			m_type = other.m_type;
			m_flags |= DIRTY;
		}

		protected internal virtual PropertyBag getContainer() 
		{
			return m_container;
		}

		/// <summary>
		/// Each flag occupies its own bit; READ_ONLY is the sign bit, hence the unchecked cast.
		/// </summary>
		public const int READ_ONLY = unchecked((int)0x80000000);
		public const int INDEX = 0x40000000;
		public const int DIRTY = 0x20000000;
		public const int DATE_TIME = 0x10000000;
		public const int BAG = 0x08000000;
		public const int DELETE = 0x04000000;
		public const int NO_COPY = 0x2000000;
		public const int HIDDEN = 0x1000000;
		public const int ENCRYPTED = 0x800000;
		public const int BINARY = 0x400000;
		/// <summary>
		/// This is old way to specify id list to query.
		/// </summary>
		public const int PROP_ID_LIST = 0x200000;

		public const int ALL = 0x10000;
		public const int NONE = 0;

		private void syncFlags() 
		{
			// Only the first matching case applies, and a null value is flagged for deletion.
			if (m_value is PropertyBag) 
			{
				setFlag(BAG);
			}
			else if (m_value is DateTime) 
			{
				setFlag(DATE_TIME);
			}
			else if (m_value is byte[]) 
			{
				setFlag(BINARY);
			}
			else if (m_value == null) 
			{
				setFlag(DELETE);
			}
		}

		public int CompareTo(object o) 
		{
			if (o is Property) 
			{
				Property prop = (Property)o;

				if (this == prop)
					return 0;

				// Only properties with the same ID are comparable; a different ID, a non-Property
				// argument or a container value throws InvalidCastException.
				if (! ID.Equals(prop.ID))
					throw new InvalidCastException();

				// A null value sorts before any non-null value, and two null values compare as
				// equal.
				if (m_value == null)
					return (prop.m_value == null) ? 0 : -1;

				if (prop.m_value == null)
					return 1;

				if (IsContainer || prop.IsContainer)
					throw new InvalidCastException();

				return ((IComparable)m_value).CompareTo(prop.m_value);
			}

			throw new InvalidCastException("com.crystaldecisions.celib.properties.Property");
		}

		private PropertyBag unpackBag(object value) 
		{
			// Requires m_container: the unpacker comes from its UnpackerFactory, the new bag from
			// its Factory, and the bag also takes its Encrypter.
			IBagUnpacker unpacker = m_container.UnpackerFactory.makeUnpacker();
			unpacker.initialize(value);
			
			PropertyBag pb = m_container.Factory.makePropertyBag();
			pb.unpack(unpacker);
			pb.addPropertyChangeListener(this);
			pb.Encrypter = m_container.Encrypter;
			
			return pb;
		}

		private void setType(object value) 
		{
			// This will most often called with null value for Property constructor
			// with no type argument.
			
			if (value is Int32) 
			{
				m_type = 3;
			}
			else if (value is DateTime) 
			{
				m_type = 7;
			}
			else if (value is Double) 
			{
				m_type = 7;
			}
			else if (value is Boolean) 
			{
				m_type = 8;
			}
			else if (value is System.String) 
			{
				m_type = 27;
			}
			else if (value is System.Int64) 
			{
				m_type = 23;
			}
			else if (value is byte[]) 
			{
				m_type = 27; // blob
			}
			else if (value is PropertyBag) 
			{
				m_type = 63;
			}
		}
	}
}
