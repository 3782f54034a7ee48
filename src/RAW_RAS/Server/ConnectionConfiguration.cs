/*
 * Carries a data-provider configuration of named bool, int and string values through the server
 * serialization layer. The constructor sorts each entry of a source dictionary by its value's
 * runtime type into one of three private stores. Each store is an IServerSerializable with its own
 * class ID and a Hashtable inside. serialize writes the outer class ID and then each store as a
 * nested object, and each store writes its entries with the matching typed setter. deserialize
 * checks the class ID and replaces all three stores with ones read back, and getConfiguration
 * merges the stores into one new Hashtable.
 */
using System;
using System.Collections;
using System.Globalization;

using BusinessObjects.Enterprise.Ras21.Serialization;
using BusinessObjects.Enterprise.Tracing.Internal;
    
namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>
	/// The ConnectionConfiguration class is a container of all the configuration parameters used by
	/// the Processing Server in the management of the DSN configurations.
	/// </summary>
	public class ConnectionConfiguration : IServerSerializable
	{
        /// <summary>
        /// One tracer is shared by the outer class and the three nested stores, which reach it as
        /// ConnectionConfiguration.TRACER to report a wrong class ID before throwing.
        /// </summary>
        private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(ConnectionConfiguration));

        /// <summary>
        /// Class ID written by serialize and required by deserialize; the two sides must agree or
        /// deserialize throws.
        /// </summary>
        private const string CONNCONF_CLASS_ID = "RCONF";
        /// <summary>
        /// Names under which the three nested stores are written and read; serialize and
        /// deserialize use the same three keys.
        /// </summary>
        private const string CONNCONF_BOOLEAN_PROPERTIES = "B";
        private const string CONNCONF_INTEGER_PROPERTIES = "I";
        private const string CONNCONF_STRING_PROPERTIES = "S";
		
        /// <summary>
        /// The three stores together hold every accepted property, each name in exactly one store
        /// when built by the constructor; deserialize swaps in new instances rather than filling
        /// these.
        /// </summary>
        private BooleanProperties m_booleanProperties;
        private IntegerProperties m_integerProperties;
        private StringProperties m_stringProperties;

		/// <summary>
		/// i_configuration must not be null because its Keys are enumerated directly, and every key
		/// must be a string or the foreach cast throws InvalidCastException.
		/// </summary>
		public ConnectionConfiguration(IDictionary i_configuration)
		{
            // Writes a marker to standard output on entry and exit; the two writes use Write, so
            // no newline separates them.
            Console.Out.Write("IN ConnectionConfiguration constructor");
            m_booleanProperties = new BooleanProperties();
            m_integerProperties = new IntegerProperties();
            m_stringProperties = new StringProperties();
			
            foreach (string name in i_configuration.Keys)
            {
                Object value = i_configuration[name];
				
                // Type tests match the exact boxed type, so a long or short value does not pass
                // 'is int', and a null value passes none of the three tests, and both fall to the
                // last branch.
                if (value is bool)
                {
                    // Each key of the source dictionary is unique, so these Add calls never meet a
                    // duplicate within one store.
                    m_booleanProperties.put(name, (bool)value);
                }
                else if (value is int)
                {
                    m_integerProperties.put(name, (int)value);
                }
                else if (value is string)
                {
                    m_stringProperties.put(name, (string)value);
                }
                else
                {
                    // Debug.Assert is compiled only in DEBUG builds; in other builds the property
                    // is not stored in any of the three stores and is absent from getConfiguration
                    // and from the serialized form.
                    String errMsg = "Property " + name + " has an unknown type.";
                    System.Diagnostics.Debug.Assert(false, errMsg);
                }
            }
            Console.Out.Write("OUT ConnectionConfiguration constructor");
		}

        /// <summary>
        /// Builds a new Hashtable on each call from the three stores, so callers can change the
        /// result without touching this object. Values come back boxed as bool, int or string, as
        /// they went in.
        /// </summary>
        public IDictionary getConfiguration()
        {
			
            IDictionary returnHash = new Hashtable();
            // Get boolean properties
            foreach (string name in m_booleanProperties.getKeys())
            {
                bool val = m_booleanProperties.get(name);
                // Hashtable.Add throws ArgumentException if the same name is already present.
                // After the constructor that cannot happen, but after deserialize it can if the
                // same name was read into two different stores.
                returnHash.Add(name, val);
            }
            // get integer properties
            foreach (string name in m_integerProperties.getKeys())
            {
                int val = m_integerProperties.get(name);
                returnHash.Add(name, val);
            }
            // get string properties
            foreach (string name in m_stringProperties.getKeys())
            {
                String val = m_stringProperties.get(name);
                returnHash.Add(name, val);
            }
			
            return returnHash;
        }
		
		
		/**
		 * @param i_serializer
		 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#serialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializer)
		 */
		public void serialize(IServerSerializer i_serializer)
        {
            Console.Out.Write("IN ConnectionConfiguration::serialize");
			
            // The object name is set before the nested objects are written, and deserialize checks
            // it first.
            i_serializer.ObjectName = CONNCONF_CLASS_ID;
			
            // Each store is handed to the serializer as a nested object, and the serializer then
            // calls that store's own serialize under the given key.
            i_serializer.setObject(CONNCONF_BOOLEAN_PROPERTIES, m_booleanProperties);
            i_serializer.setObject(CONNCONF_INTEGER_PROPERTIES, m_integerProperties);
            i_serializer.setObject(CONNCONF_STRING_PROPERTIES, m_stringProperties);

            Console.Out.Write("OUT ConnectionConfiguration::serialize");
        }
		
		/**
		 * @param i_deserializer
		 * @param i_locale
		 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#deserialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerDeserializer, System.Globalization.CultureInfo)
		 */
		public void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
        {
            Console.Out.Write("IN ConnectionConfiguration::deserialize");
			
            // The class ID is checked before any store is read, so data written by another class
            // is rejected before any field is replaced.
            String objectName = i_deserializer.ObjectName;
            // check class ID
            if (!objectName.Equals(CONNCONF_CLASS_ID))
            {
                // The RCI code and the raw class ID go into the trace and into the exception's
                // underlying message. The user-facing text is built from the resource bundle in
                // i_locale.
                String rci = "RASLIB5028";
                String underlyingMessage = "Wrong class ID: " + objectName + " (RCI=" + rci + ")";
                TRACER.Error(underlyingMessage);
                throw new SerializationException
                    (RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, objectName), rci, underlyingMessage);
            }
			
            // Each store is read from a fresh empty instance and then assigned, so the stores held
            // before the call are replaced, not merged. The casts require getObject to return the
            // instance type it was given.
            m_booleanProperties = (BooleanProperties)i_deserializer.getObject(CONNCONF_BOOLEAN_PROPERTIES, new BooleanProperties(), i_locale);
            m_integerProperties = (IntegerProperties)i_deserializer.getObject(CONNCONF_INTEGER_PROPERTIES, new IntegerProperties(), i_locale);
            m_stringProperties = (StringProperties)i_deserializer.getObject(CONNCONF_STRING_PROPERTIES, new StringProperties(), i_locale);

            Console.Out.Write("OUT ConnectionConfiguration::deserialize");
        }

        /// <summary>
        /// Typed store for bool properties; IntegerProperties and StringProperties below repeat the
        /// same shape for int and string.
        /// </summary>
        private class BooleanProperties : IServerSerializable
        {
            private const string CONNCONF_BOOLEAN_PROPERTIES_CLASS_ID = "RCONFB";
			
            private IDictionary m_properties;
			
            public BooleanProperties()
            {
                m_properties = new Hashtable();
            }
			
            public void put(string i_name, bool i_value)
            {
                // Hashtable.Add throws ArgumentException on a name already stored and
                // ArgumentNullException on a null name.
                m_properties.Add(i_name, i_value);
            }
			
            public bool get(string i_name)
            {
                // Only called with names taken from getKeys. For a missing name the Hashtable
                // gives null, and unboxing null to bool throws NullReferenceException.
                return (bool)m_properties[i_name];
            }
			
            public ICollection getKeys()
            {
                return m_properties.Keys;
            }
			
			/**
			 * @param i_serializer
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#serialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializer)
			 */
			public void serialize(IServerSerializer i_serializer)
            {
                // Sets its own class ID before writing entries; the matching deserialize requires
                // it.
                i_serializer.ObjectName = CONNCONF_BOOLEAN_PROPERTIES_CLASS_ID;
				
                foreach (string name in m_properties.Keys)
                {
                    bool val = (bool)m_properties[name];
                    // Each entry is written as a top-level boolean under its own property name, so
                    // the nested object holds nothing but those entries.
                    i_serializer.setBoolean(name, val);
                }
            }
			
			/**
			 * @param i_deserializer
			 * @param i_locale
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#deserialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerDeserializer, System.Globalization.CultureInfo)
			 */
			public void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
            {
                String objectName = i_deserializer.ObjectName;
                // check class ID
                if (!objectName.Equals(CONNCONF_BOOLEAN_PROPERTIES_CLASS_ID))
                {
                    // The RCI code differs per store (5029 to 5031 for bool, int and string),
                    // which lets a trace show which nested object was rejected.
                    String rci = "RASLIB5029";
                    String underlyingMessage = "Wrong class ID: " + objectName + " (RCI=" + rci + ")";
                    ConnectionConfiguration.TRACER.Error(underlyingMessage);
                    throw new SerializationException
                        (RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, objectName), rci, underlyingMessage);
                }
				
                // Every name the deserializer reports is read as a boolean, so the nested object
                // must contain only boolean entries. They are added to this instance, which is
                // empty when freshly built by the outer deserialize.
                foreach (string name in i_deserializer.getNames())
                {
                    bool val = i_deserializer.getBoolean(name, i_locale);
                    m_properties.Add(name, val);
                }
            }
        }

        /// <summary>
        /// Int counterpart of BooleanProperties, with the same class-ID check and the same Add and
        /// duplicate rules.
        /// </summary>
        private class IntegerProperties : IServerSerializable
        {
            private const string CONNCONF_INTEGER_PROPERTIES_CLASS_ID = "RCONFI";
			
            private IDictionary m_properties;
			
            public IntegerProperties()
            {
                m_properties = new Hashtable();
            }
			
            public void put(string i_name, int i_value)
            {
                m_properties.Add(i_name, i_value);
            }
			
            public int get(string i_name)
            {
                // Unboxing requires the stored value to be a boxed int; a missing name gives null
                // and the cast throws.
                return (int)m_properties[i_name];
            }
			
            public ICollection getKeys()
            {
                return m_properties.Keys;
            }
			
			/**
			 * @param i_serializer
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#serialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializer)
			 */
			public void serialize(IServerSerializer i_serializer)
            {
                i_serializer.ObjectName = CONNCONF_INTEGER_PROPERTIES_CLASS_ID;
				
                foreach (string name in m_properties.Keys)
                {
                    int val = (int)m_properties[name];
                    i_serializer.setInteger(name, val);
                }
            }
			
			/**
			 * @param i_deserializer
			 * @param i_locale
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#deserialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerDeserializer, System.Globalization.CultureInfo)
			 */
			public void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
            {
                String objectName = i_deserializer.ObjectName;
                // check class ID
                if (!objectName.Equals(CONNCONF_INTEGER_PROPERTIES_CLASS_ID))
                {
                    String rci = "RASLIB5030";
                    String underlyingMessage = "Wrong class ID: " + objectName + " (RCI=" + rci + ")";
                    ConnectionConfiguration.TRACER.Error(underlyingMessage);
                    throw new SerializationException
                        (RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, objectName), rci, underlyingMessage);
                }
				
                // Every name in the nested object is read with getInteger, so it must contain only
                // integer entries.
                foreach (string name in i_deserializer.getNames())
                {
                    int val = i_deserializer.getInteger(name, i_locale);
                    m_properties.Add(name, val);
                }
            }
        }

        /// <summary>
        /// String counterpart of the other two stores.
        /// </summary>
        private class StringProperties : IServerSerializable
        {
            private const string CONNCONF_STRING_PROPERTIES_CLASS_ID = "RCONFS";
			
            private IDictionary m_properties;
			
            public StringProperties()
            {
                m_properties = new Hashtable();
            }
			
            public void put(string i_name, string i_value)
            {
                m_properties.Add(i_name, i_value);
            }
			
            public string get(string i_name)
            {
                // Unlike the bool and int stores, a missing name here returns null instead of
                // throwing, because casting null to string is allowed.
                return (string)m_properties[i_name];
            }
			
            public ICollection getKeys()
            {
                return m_properties.Keys;
            }
			
			/**
			 * @param i_serializer
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#serialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializer)
			 */
			public void serialize(IServerSerializer i_serializer)
            {
                i_serializer.ObjectName = CONNCONF_STRING_PROPERTIES_CLASS_ID;
				
                foreach (string name in m_properties.Keys)
                {
                    string val = (string)m_properties[name];
                    i_serializer.setString(name, val);
                }
            }
			
			/**
			 * @param i_deserializer
			 * @param i_locale
			 * @see BusinessObjects.Enterprise.Ras21.Serialization.IServerSerializable#deserialize(BusinessObjects.Enterprise.Ras21.Serialization.IServerDeserializer, System.Globalization.CultureInfo)
			 */
			public void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
            {
                String objectName = i_deserializer.ObjectName;
                // check class ID
                if (!objectName.Equals(CONNCONF_STRING_PROPERTIES_CLASS_ID))
                {
                    String rci = "RASLIB5031";
                    String underlyingMessage = "Wrong class ID: " + objectName + " (RCI=" + rci + ")";
                    ConnectionConfiguration.TRACER.Error(underlyingMessage);
                    throw new SerializationException
                        (RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, objectName), rci, underlyingMessage);
                }
				
                foreach (string name in i_deserializer.getNames())
                {
                    // Every name in the nested object is read with getString and added to this
                    // store.
                    string val = i_deserializer.getString(name, i_locale);
                    m_properties.Add(name, val);
                }
            }
        }
	}
}
