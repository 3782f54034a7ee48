/*
 * Reads objects written by WireObServerSerializer back into named values. initFromSerializedString
 * must run first, because it unpacks the wire string into the one property bag that every getter
 * reads. Names are mapped to numeric IDs through IDHelper for presence checks, and mapped back to
 * names in getNames, which hides the class-id property that ObjectName exposes. Boolean and
 * integer reads are strict: a missing name, item or value, or a value that cannot be converted,
 * raises a SerializationException with a localized ERR_URL_INVL_ARG message and its own RASLIB
 * code. String reads pass straight through to the bag.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;

using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;

using BusinessObjects.Enterprise.Tracing.Internal;

namespace BusinessObjects.Enterprise.Ras21.Serialization.WireOb 
{
    /// <summary> Summary description for WireObServerDeserializer.</summary>
    class WireObServerDeserializer : ObjectDeserializer 
    {
        
        /// <summary>
        /// Created once per instance and never replaced, so the getters see whatever the last
        /// unpack left in it.
        /// </summary>
        private readonly PropertyBag m_propertyBag = new PropertyBag();

        public WireObServerDeserializer(IServerDeserializerFactory i_factory) 
            : base(i_factory) 
        {
        }

        /// <summary>
        /// Each call makes a new WireOb3Unpacker and unpacks straight into the existing bag, so
        /// this must be called before any getter.
        /// </summary>
        public override void initFromSerializedString(String i_sSerialized, CultureInfo i_locale) 
        {
            // unpack through wire unpacker
            IBagUnpacker unpacker = new WireOb3Unpacker();
            
            // initial unpacking
            unpacker.initialize( i_sSerialized );
            
            // wholescale packing into the property bag
            m_propertyBag.unpack( unpacker );
        }

        public override String ObjectName
        {
            // Reads the property the serializer stores under CLASS_ID_NAME through its ObjectName
            // setter.
            get 
            {
                // classid is the object name, asking the bag for CLSID name 
                // should map it to ID
                return m_propertyBag.GetString(
                    WireObServerSerializer.CLASS_ID_NAME );
            }
        }
        
        /// <summary>
        /// Returns a new StringCollection rather than the bag's keys, because the keys are numeric
        /// IDs and the class id must be left out.
        /// </summary>
        public override System.Collections.ICollection getNames()
        {
            // save them here
            StringCollection mappedBackStrings = new StringCollection();

            // grab the bag's enumerator (of IDs)
            System.Collections.IEnumerator hashIter = m_propertyBag.Keys.GetEnumerator();
            
            // store the ids as we step through them
            int currentId;
            // get the name for its id
            String nameForCurrentId;
            
            // step through the bag, retrieve the (long) names
            while ( hashIter.MoveNext() )
            {
                // The cast assumes every bag key is a boxed int; any other key type would throw
                // InvalidCastException here.
                currentId = (int) hashIter.Current;
                
                // Filtering on the mapped name means the class id is dropped whatever numeric ID
                // it was stored under.
                nameForCurrentId = IDHelper.idToName( currentId );
                
                // filter out the class id
                if ( ! nameForCurrentId.Equals( WireObServerSerializer.CLASS_ID_NAME ) )
                {
                    // save for later
                    mappedBackStrings.Add( nameForCurrentId );
                }
            }
            
            // toss back the strings
            return mappedBackStrings;
        }

        public override bool getBoolean(String i_sName, CultureInfo i_locale) 
        {
            // validate the name
            if ( ! m_propertyBag.containsKey( IDHelper.nameToID( i_sName ) ) )
            {
                // The resource text is formatted with the property name as its single argument, so
                // the localized message names the missing property.
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5017",
                                                "Could not retrieve boolean by that name");
            }

            // invariant: name found
            Property bagProp = m_propertyBag.getItem( i_sName );

            // make sure we don't get a null deref
            if ( null == bagProp )
            {
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5018",
                                                "Could not retrieve boolean by that name");
                                                      
            }
            
            // save repeatedly asking for this over and over
            object bagValue = bagProp.Value;

            // if in doubt, throw
            if ( null == bagValue )
            {
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5024",
                                                "Could not retrieve boolean by that name");
            }

            
            // The value is accepted as a real Boolean, or as text "1"/"true" or "0"/"false", with
            // the words matched regardless of case; for example "TRUE" gives true and "yes" throws
            // RASLIB5019.
            bool booleanToReturn;
            
            // determine how we want to return the value
            if ( bagValue is Boolean )
            {
                booleanToReturn = (bool) bagValue;
            }
            else if ( bagValue.ToString().Equals( "1" ) || bagValue.ToString().ToLower().Equals( "true" ) )
            {
                // Equals is called on ToString() for each alternative, so a non-string value such
                // as the integer 1 also counts as true.
                booleanToReturn = true;
            }
            else if ( bagValue.ToString().Equals( "0" ) || bagValue.ToString().ToLower().Equals( "false" ) )
            {
                booleanToReturn = false;
            }
            // otherwise?
            else
            {
                // Other text is not guessed at; any value outside the four accepted forms fails
                // here.
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5019",
                                                "Invalid boolean value");
            }

            return booleanToReturn;
        }
        
        /// <summary>
        /// Uses the same three checks as getBoolean (key present, item present, value non-null),
        /// with codes RASLIB5020 to 5022.
        /// </summary>
        public override int getInteger(String i_sName, CultureInfo i_locale) 
        {
            // validate the name
            if ( ! m_propertyBag.containsKey( IDHelper.nameToID( i_sName ) ) )
            {
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5020",
                                                "Could not retrieve integer by that name");
            }

            // invariant: name found
            Property bagProp = m_propertyBag.getItem( i_sName );
            // make sure we don't get a null deref
            if ( null == bagProp )
            {
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5021",
                                                "Could not retrieve integer by that name");
            }

            // save me repeatedly asking for this
            object bagValue = bagProp.Value;
            
            // if in doubt, throw
            if ( null == bagValue )
            {
                throw new SerializationException(RASException.ErrorInternal, 
                                                RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                i_locale, 
                                                i_sName), 
                                                "RASLIB5022",
                                                "Could not retrieve integer by that name");
            }
            
            // save for retrieval
            int intValueToReturn;
            
            // determine how we want to return the value
            if ( bagValue is Int32 )
            {
                // A value already stored as Int32, as setInteger on the serializer writes it, is
                // unboxed directly.
                intValueToReturn = (int) bagValue;
            }
            // otherwise, returned a Variant
            else
            {
                try
                { 
                    // Any other value goes through its text form, so "42" gives 42, while "4.2" or
                    // a number beyond Int32's range makes Convert throw.
                    intValueToReturn = Convert.ToInt32( bagValue.ToString() );
                }
                catch (System.Exception ex)
                {
                    // Unlike the other failures, this one passes the conversion exception along as
                    // the inner exception, so toDebugString on RASException shows it in the chain.
                    throw new SerializationException(RASException.ErrorInternal, 
                                                    RAS21ResourceBundle.getString( RAS21ResourceBundle.ERR_URL_INVL_ARG, 
                                                    i_locale, 
                                                    i_sName), 
                                                    "RASLIB5023",
                                                    "Invalid integer value",
                                                    ex);
                }
                                                
            }

            return intValueToReturn;
        }

        /// <summary>
        /// Nothing is validated here; ObjectDeserializer.getObject treats a null result from this
        /// method as a missing sub-object.
        /// </summary>
        public override String getString(String i_sName, CultureInfo i_locale) 
        {
            return m_propertyBag.GetString( i_sName );
        }

        /// <summary>
        /// The array is stored as a nested property bag whose element count is kept under
        /// OcaPropertyIDs.SI_TOTAL, which PropertyArrayHelper reads.
        /// </summary>
        public override String[] getStringArray(String i_sName, CultureInfo i_locale) 
        {
            // save me
            String[] array;

            // grab our found bag
            PropertyBag bag = m_propertyBag.GetPropertyBag( i_sName );
        
            // make the array helper
            PropertyArrayHelper helper = 
                        new PropertyArrayHelper( bag, OcaPropertyIDs.SI_TOTAL );

            // how many elements?
            int size = helper.Count;
            // A count of zero gives an empty array, not null.
            array = new String[size];

            // begin at zero
            for (int i = 0; i < size; i++) 
            {
                // Each element is cast to String, so an element of another type throws
                // InvalidCastException rather than being converted.
                array[i] = (String) helper.get( i );
            }

            return array;
        }
    }
}
