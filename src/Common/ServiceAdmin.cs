using System;
using System.Runtime.InteropServices;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Admin;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Properties.Internal;
using CR = BusinessObjects.Enterprise.OcaFramework.Oca; 


namespace BusinessObjects.Enterprise.Admin.Internal 

{

    /// <summary>
    /// The <c>ServiceAdmin</c> provides methods to retrieve metric, administrative blobs,
    /// administrative properties as given in the SIA API.
    /// </summary>
    [ComVisible(false)]
    internal class ServiceAdmin:IServiceAdmin 
    {
        //////////////////////////////////////////////////////////////////////
        // fields
        //////////////////////////////////////////////////////////////////////

        private static readonly ILogger LOG = TraceManager.getLogger(typeof(ServiceAdmin).FullName);

        // the OCA service administration object reference
        // this handle is provided when the plugin object is extended by the various service metric
        // subclasses who internally communicate with the server to retrieve the metrics
        protected internal OCAServiceAdmin m_ocaServiceAdmin = null;

        // name of service
        protected internal string m_name = null;

        //server properties
        private BusinessObjects.Enterprise.Lib.Properties.PropertyBag m_properties;

        // cached property key names
        private System.String[] m_propNames = null;

        // cached metric names
        private System.String[] m_metricNames;


        //////////////////////////////////////////////////////////////////////
        // construction
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Constructs a <c>ServiceAdmin</c> instance.
        /// </summary>
        internal ServiceAdmin() 
        {
        }

        /// <summary>
        /// Constructs a <c>ServiceAdmin</c> instance with the given OCA service administration
        /// object.
        /// </summary>
        /// <param name="admin">the service administration object</param>            
        internal ServiceAdmin(OCAServiceAdmin admin):this() 
        {
            // Every remote call goes through m_ocaServiceAdmin. The parameterless constructor
            // leaves it null, so this constructor is where it gets set.
            LOG.assertNotNull(admin, "admin");
            m_ocaServiceAdmin = admin;
        }

        //////////////////////////////////////////////////////////////////////
        // implementation
        //////////////////////////////////////////////////////////////////////

        #region IServiceAdmin Members

        /// <summary>
        /// Gets the name of the service that is monitored.
        /// </summary>
        public System.String Name 
        {
            get 
            {
                // Fetched once and cached. If the call throws, m_name stays null and the next
                // access calls the server again.
                if (m_name == null) 
                {
                    try 
                    {
                        m_name = m_ocaServiceAdmin.getName();
                    } 
                    catch (CR.oca_abuse oca_abuse4) 
                    {
                        throw SDKException.map(oca_abuse4);
                    } 
                    catch (ThirdParty.OMG.CORBA.SystemException sexp3) 
                    {
                        throw SDKException.map(sexp3);
                    }
                }
                return m_name;
            }

        }

        /// <summary>
        /// Gets an array of metrics used to monitor the progress of burst servers.
        /// </summary>
        public System.String[] MetricNames 
        {
            get 
            {
                // Cached for the lifetime of this object, so metrics that appear on the server
                // later are not listed. A failed call leaves the cache null and the next access
                // retries.
                if (m_metricNames == null) 
                {
                    try 
                    {
                        m_metricNames = m_ocaServiceAdmin.getAvailableMetrics();
                    } 
                    catch (CR.oca_abuse oca_abuse4) 
                    {
                        throw SDKException.map(oca_abuse4);
                    } 
                    catch (ThirdParty.OMG.CORBA.SystemException sexp3) 
                    {
                        throw SDKException.map(sexp3);
                    }
                }
                return m_metricNames;
            }

        }

        /// <summary>
        /// Gets a list of the server's property names.
        /// </summary>
        public System.String[] ServerPropertyNames 
        {
            get 
            {
                if (m_propNames == null) 
                {
                    // Property names come from the locally loaded bag, not from a fresh server
                    // query.
                    ensureProperties();

                    m_propNames = new System.String[m_properties.Count];
                    // Keys are copied into a list so they can be indexed. Each key must be a boxed
                    // int property ID that IDHelper.idToName can map. The name order follows the
                    // bag's key enumeration.
                    System.Collections.ArrayList ids = new System.Collections.ArrayList(m_properties.Keys);
                    for (int i = 0; i < m_properties.Count; i++) 
                    {
                        m_propNames.SetValue(IDHelper.idToName((int) ids[i]),i);
                    }
                }
                return m_propNames;
            }

        }

        /// <summary>
        /// Gets the specified metric value.
        /// </summary>
        /// <param name="name">Specifies the metric.</param>
        /// <returns>Returns the value for the specified metric.</returns>
        public virtual System.Object getMetric(System.String name) 
        {
            Object val = null;
            try 
            {
                //the returned value of the call is an anyobject
                BusinessObjects.ThirdParty.OMG.CORBA.Any rval = m_ocaServiceAdmin.getMetric(name);
                // The CORBA Any is converted to a .NET value whose runtime type depends on the
                // Any's content. The typed getters below cast on that type.
                AnyObject any = new AnyObject(rval);
                val = any.toObject();
            } 
            catch (CR.oca_abuse fsExp2) 
            {
                throw SDKException.map(fsExp2);
            } 
            catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
            {
                throw SDKException.map(sExp3);
            }			
            return val;	
        }

        /// <summary>
        /// Gets the specified metric values.
        /// </summary>
        /// <param name="names">Specifies the metrics.</param>
        /// <returns>Returns the values for the specified metrics.</returns>
        public virtual Object[] getMetrics(System.String[] names) 
        {
            Object[] val = null;
            try 
            {
                //the returned value of the call is an anyobject
                CR.property[] rvals = m_ocaServiceAdmin.getNVMetrics(names);
                // Values are stored in the order the server returns them. The property names in
                // rvals are never compared against names.
                val = new Object[rvals.Length];	
                for (int i=0;i<rvals.Length;i++)
                {
                    AnyObject any = new AnyObject(rvals[i].value_Renamed);
                    val[i] = any.toObject();
                }		
            } 
            catch (CR.oca_abuse fsExp2) 
            {
                throw SDKException.map(fsExp2);
            } 
            catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
            {
                throw SDKException.map(sExp3);
            }
            return val;
        }

        /// <summary>
        /// Gets a specified server property value.
        /// </summary>
        /// <param name="propID">The string ID of the server property.</param>
        /// <returns>Returns the specified property value.</returns>
        public virtual Object getServerProperty(System.String propID) 
        {
            throw new System.SystemException();
        }

        /// <summary>Gets a specified server property value.</summary>
        /// <param name="propID">Specifies which property to retrieve.</param>
        /// <returns>Returns the value for the specified server property.</returns>
        public virtual Object getServerProperty(int propID) 
        {
            // The first property access loads every server parameter. Later reads come from the
            // local bag, so server-side changes made after loading are not seen. An unknown ID
            // returns null.
            ensureProperties();
            Lib.Properties.Property prop = m_properties.getItem(propID);
            Object val;
            if (prop!=null)
                val = prop.Value;
            else
                val = null;
            return val;
        }

        /// <summary>Gets specified server property values.</summary>
        /// <param name="ids">Specifies which server property values to retrieve.</param>
        /// <returns>Returns the values for the specified server properties.</returns>
        public virtual Object[] getServerProperties(int[] ids) 
        {
            Object[] val = new Object[ids.Length];
            for (int i=0;i<ids.Length;i++)
            {
                int key = ids[i];
                val[i] = getServerProperty(key);
            }
            return val;
        }

        /// <summary>Allows you to update the Server property.</summary>
        /// <param name="propID">The ID of the Server property to update.</param>
        /// <param name="value_Renamed">The value of the property specified in "propID"</param>
        public virtual void setServerProperty(int propID, Object value_Renamed) 
        {
            ensureProperties();
            // The change stays in the local bag, marked dirty, until commit() sends it to the
            // server.
            m_properties.SetProperty(propID,value_Renamed);
        }

        /// <summary>Allows you to update the Server property.</summary>
        /// <param name="propID">The ID of the Server property to update.</param>
        /// <param name="value_Renamed">The value of the property specified in "propID"</param>
        public virtual void setServerProperty(int propID, bool value_Renamed) 
        {
            // The cast selects the object overload. Without it, overload resolution picks this
            // bool method again and recurses.
            setServerProperty(propID,(Object)value_Renamed);
        }

        /// <summary>Specifies (or sets) a collection of Server properties.</summary>
        /// <param name="propIDs">Specifies the IDs of the read-write properties you want to set.</param>
        /// <param name="values">Specifies the new values of the properties you want to set.</param>
        public virtual void setServerProperites(int[] propIDs, Object[] values) 
        {
            // A length mismatch is only logged. The check below then skips every write, so no
            // property is changed.
            LOG.assertLog(propIDs.Length == values.Length, "Assertion failed" );

            if (propIDs.Length == values.Length) 
            {
                ensureProperties();
                for (int i = 0; i < propIDs.Length; i++) 
                {
                    // Each ID is converted to int before it is stored in the bag.
                    int propID =Convert.ToInt32(propIDs.GetValue(i));
                    object value_Renamed = values.GetValue(i);
                    m_properties.SetProperty(propID, value_Renamed);
                }
            }
        }

        /// <summary>
        /// Allows to commit the pending changes
        /// </summary>
        public virtual void commit() 
        {
            // Nothing is sent if the properties were never loaded or nothing has changed since the
            // last commit.
            if ((m_properties!=null) && (m_properties.IsDirty)) 
            {
                // Only properties flagged DIRTY are packed, so unchanged values are not resent.
                CR.property[] props = (CR.property[])new WirePacker().pack(m_properties, Property.DIRTY, IBagPacker_Fields.DEFAULT_MASK, false);
                try 
                {
                    m_ocaServiceAdmin.setNVParams(props);
                } 
                catch (CR.oca_abuse fsExp2) {
                    throw SDKException.map(fsExp2);
                } 
                catch (ThirdParty.OMG.CORBA.SystemException sExp1) {
                    throw SDKException.map(sExp1);
                }

                // Dirty state is cleared only after the server accepts the values. If setNVParams
                // throws, the changes stay dirty and the next commit sends them again.
                m_properties.cleanupChanges();
            }
        }

        /// <summary>Gets a specified server administration blob value.</summary>
        /// <param name="name">Specifies which value to retrieve.</param>
        /// <returns>Returns the value for the specified server administration blob.</returns>
        public virtual Object getServerAdminBlob(System.String name) 
        {
            Object val = null;
            try 
            {
                // The blob is returned as the server gives it, without the AnyObject conversion
                // used for metrics.
                val = m_ocaServiceAdmin.getParamObj(name);
            } 
            catch (CR.oca_abuse fsExp2) 
            {
                throw SDKException.map(fsExp2);
            } 
            catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
            {
                throw SDKException.map(sExp3);
            }
            return val;
        }

        /// <summary>Gets the names of the server administration blobs that are change, save, or move
        /// properties.</summary>
        public virtual System.String[] ServerAdminBlobNames 
        {
            get 
            {
                string[] blobs = null;

                try 
                {
                    // Unlike MetricNames, this is not cached, so each read makes a remote call.
                    blobs  = m_ocaServiceAdmin.getAvailableParamObjs();

                } 
                catch (CR.oca_abuse fsExp2) 
                {
                    throw SDKException.map(fsExp2);
                } 
                catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
                {
                    throw SDKException.map(sExp3);
                }
                return blobs;
            }

        }

        #endregion

        /// <summary>
        /// Allows to retrieve integer property value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual int getIntProp(int key) 
        {
            int val = 0;
            Object val1 = getServerProperty(key);
            if (val1 != null) 
            {
                // Unboxing needs a boxed int exactly, and any other numeric type throws
                // InvalidCastException. A missing property gives 0, which cannot be told apart
                // from a stored 0.
                val = (int) val1;
            }
            return val;
        }

        /// <summary>
        /// Allows to retrieve integer metric value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual int getIntMetric(System.String key) 
        {
            Object val1 = getMetric(key);
            // A missing metric gives 0. A non-int value throws InvalidCastException.
            return val1 != null ? (int) val1 : 0;
        }

        /// <summary>
        /// Allows to retrieve a long property value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual long getLongProp(int key) 
        {
            long val = 0;
            Object val1 = getServerProperty(key);
            if (val1 != null) 
            {
                // Unboxing needs a boxed long, so a property stored as int throws
                // InvalidCastException instead of widening.
                val = (long) val1;
            }
            return val;
        }

        /// <summary>
        /// Allows to retrieve long metric vlaue for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual long getLongMetric(System.String key) 
        {
            long val = 0;
            Object val1 = getMetric(key);
            if (val1 != null) 
            {
                // Needs a boxed long for the same reason as getLongProp, and a missing metric
                // gives 0.
                val = (long) val1;
            }
            return val;
        }

        /// <summary>
        /// Allows to retrieve a bool property value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual bool getBoolProp(int key) 
        {
            bool val = false;
            Object val1 = getServerProperty(key);
            if (val1 != null) 
            {
                if (val1 is System.Boolean) 
                    val = (bool) val1;
                else if (val1 is System.String) 
                {
                    // The comparison ignores case, so "true" and "True" both give true. Any other
                    // string, such as "1" or "yes", gives false, and so does a value that is
                    // neither bool nor string. ToUpper uses the current culture.
                    val = ((String) val1).ToUpper().Equals("TRUE");
                }
            }
            return val;
        }

        /// <summary>
        /// Allows to retrieve a bool metric value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual bool getBoolMetric(System.String key) 
        {
            bool val=false;
            Object val1 = getMetric(key);
            if (val1 != null) 
            {
                if (val1 is System.Boolean) 
                    val = (bool) val1;
                else if (val1 is System.String) 
                {
                    bool equal;
                    // Uses the same string rule as getBoolProp, so only a case-insensitive "TRUE"
                    // counts as true.
                    equal = ((String) val1).ToUpper().Equals("TRUE");
                    val = equal;
                }
            }
            return val;
        }

        /// <summary>
        /// Allows to retrieve a double property value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        internal virtual double getDoubleProp(int key) 
        {
            Object val1 = getServerProperty(key);
            // Needs a boxed double, so an int or long value throws InvalidCastException. A missing
            // property gives 0.
            return val1 != null ? (double) val1 : 0;
        }

        /// <summary>
        /// Allows to retrieve a double metric value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the metric to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the metric key as double if it is fund else an no
        /// value exception is thrown
        /// </returns>
        internal virtual double getDoubleMetric(System.String key) 
        {
            Object val1 = getMetric(key);
            // Needs a boxed double, and a missing metric gives 0.
            return val1 != null ? (double) val1 : 0;
        }

        /// <summary>
        ///Retrieve server property. 
        /// </summary>
        private void  ensureProperties() 
        {
            if (m_properties == null) 
            {
                // The bag is filled in a local variable and assigned only after loading succeeds.
                // A failed load therefore leaves m_properties null, and the next call loads again.
                BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag = new BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag();
                try 
                {
                    String [] names = m_ocaServiceAdmin.getAvailableParameters();
                    // With no parameters the second remote call is skipped. The empty bag is still
                    // cached, so the server is not asked again for this object.
                    if (names.Length > 0) 
                    {
                        CR.property[] props = m_ocaServiceAdmin.getNVParams(names);
                        WireUnpacker wireUnpacker = new WireUnpacker(); 
                        wireUnpacker.initialize(props);
                        bag.unpack(wireUnpacker);
                    }
                    // From here on every property read and write uses this bag until commit()
                    // sends the dirty entries.
                    m_properties = bag;
                } 
                catch (CR.oca_abuse fsExp2) 
                {
                    throw SDKException.map(fsExp2);
                } 
                catch (ThirdParty.OMG.CORBA.SystemException sExp3) 
                {
                    throw SDKException.map(sExp3);
                }
            }
        }
    }
}
