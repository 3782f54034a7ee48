using System;
using System.Runtime.InteropServices;
using BusinessObjects.Enterprise.Properties.Internal;
using CR = BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Admin;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Infostore;


namespace BusinessObjects.Enterprise.Admin.Internal 
{
    /// <summary>
    /// The <c>AbstractServiceAdmin</c> provides the basic functionality required to 
    /// exercise the service administration API. 
    /// </summary>
    [ComVisible(false)]
    public abstract class AbstractServiceAdmin:IServiceAdmin, IInternalServiceAdmin 
    {
        /// <summary>
        /// metric bag of the metric info service admin target
        /// </summary>
        private ServiceAdmin m_serviceAdmin;

        /// <summary>Gets an array of metrics used to monitor the progress of burst servers.</summary>
        public virtual System.String[] MetricNames 
        {
            get 
            {
                string[] val;
                val = m_serviceAdmin.MetricNames;
                return val;
            }

        }
        /// <summary>Gets the name of the service that is monitored.</summary>
        public virtual System.String Name 
        {
            get 
            {
                string val;
                val = m_serviceAdmin.Name;
                return val;
            }
        }
        /// <summary>Gets the names of the server administration blobs that are change, save, or move properties.</summary>
        public virtual System.String[] ServerAdminBlobNames 
        {
            get 
            {
                string[] val;
                val = m_serviceAdmin.ServerAdminBlobNames;
                return val;
            }
        }
        /// <summary>Gets a list of the server's property names.</summary>
        public virtual System.String[] ServerPropertyNames 
        {
            get 
            {
                string[] val;
                val = m_serviceAdmin.ServerPropertyNames;
                return val;
            }
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        protected internal AbstractServiceAdmin() 
        {
        }

        /// <summary>
        ///  Subclasses may need update the target.
        /// </summary>
        /// <param name="serviceAdmin">
        /// new target object
        /// </param>
        public virtual void initialize(System.Object serviceAdmin) 
        {
            m_serviceAdmin = (ServiceAdmin)serviceAdmin;
        }

        /// <summary>Gets the specified metric value.</summary>
        /// <param name="name">Specifies the metric.</param>
        /// <returns>Returns the value for the specified metric.</returns>
        public virtual System.Object getMetric(System.String name) 
        {
            Object val;
            val = m_serviceAdmin.getMetric(name);
            return val;
        }

        /// <summary>Gets the specified metric values.</summary>
        /// <param name="names">Specifies the metrics.</param>
        /// <returns>Returns the values for the specified metrics.</returns>
        public virtual Object[] getMetrics(System.String[] names) 
        {
            Object[] val;
            val = m_serviceAdmin.getMetrics(names);
            return val;
        }

        /// <summary>Gets a specified server administration blob value.</summary>
        /// <param name="name">Specifies which value to retrieve.</param>
        /// <returns>Returns the value for the specified server administration blob.</returns>
        public virtual System.Object getServerAdminBlob(System.String name) 
        {
            Object val;
            val = m_serviceAdmin.getServerAdminBlob(name);
            return val;
        }

        /// <summary>Gets specified server property values.</summary>
        /// <param name="ids">Specifies which server property values to retrieve.</param>
        /// <returns>Returns the values for the specified server properties.</returns>
        public virtual Object[] getServerProperties(int[] ids) 
        {
            Object[] val;
            val = m_serviceAdmin.getServerProperties(ids);
            return val;
        }


        /// <summary>Gets a specified server property value.</summary>
        /// <param name="id">Specifies which value to retrieve.</param>
        /// <returns>Returns the value for the specified server property.</returns>
        public virtual System.Object getServerProperty(int id) 
        {
            Object val;
            val = m_serviceAdmin.getServerProperty(id);
            return val;
        }


        /// <summary>
        /// Allows to update a collection of Server read-write property.
        /// </summary>
        /// <param name="propIDs">
        /// ID of the Server read-write properties which value is to be updated
        /// </param>
        /// <param name="values">
        /// new read-write property values
        /// </param>
        public virtual void setServerProperites(int[] propIDs, Object[] values) 
        {
            m_serviceAdmin.setServerProperites(propIDs, values);
        }


        /// <summary>
        /// Allows to update the Server property.
        /// </summary>
        /// <param name="propID">
        /// ID of the Server property which value is to be updated.
        /// </param> 
        /// <param name="value_Renamed">
        /// new property value
        /// </param>     
        public virtual void setServerProperty(int propID, Object value_Renamed) 
        {
            m_serviceAdmin.setServerProperty(propID, value_Renamed);
        }

        /// <summary>
        /// Allows to update the Server property given the property name.
        /// </summary>
        /// <param name="propID">
        /// Name of the Server property which value is to be updated.
        /// </param> 
        /// <param name="value_Renamed">
        /// new property value
        /// </param>     
        public virtual void setServerProperty(System.String propID, Object value_Renamed) 
        {
            throw new System.SystemException();
        }


        /// <summary>
        /// Allows to update the Server property.
        /// </summary>
        /// <param name="propID">
        /// ID of the Server property which value is to be updated.
        /// </param> 
        /// <param name="value_Renamed">
        /// new property value
        /// </param>     
        public virtual void setServerProperty(int propID, bool value_Renamed) 
        {
            m_serviceAdmin.setServerProperty(propID, value_Renamed);
        }

        /// <summary>
        /// Allows to update the Server property value for the given property name
        /// </summary>
        /// <param name="propID">
        /// New propID value
        /// </param>
        /// <param name="value_Renamed">
        /// New propID value.
        /// </param>
        public virtual void setServerProperty(System.String propID, bool value_Renamed) 
        {
            throw new System.SystemException();
        }
        /// <summary>
        /// Allows to commit the pending changes
        /// </summary>
        public virtual void commit() 
        {
            m_serviceAdmin.commit();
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
        protected internal virtual bool getBoolMetric(System.String key) 
        {
            bool val;
            val = m_serviceAdmin.getBoolMetric(key);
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
        protected internal virtual bool getBoolProp(int key) 
        {
            bool val;
            val = m_serviceAdmin.getBoolProp(key);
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
        protected internal virtual bool getBoolProp(System.String key) 
        {
            throw new System.SystemException();
        }

        /// <summary>
        /// Allows to retrieve a double metric value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        protected internal virtual double getDoubleMetric(System.String key) 
        {
            double val;
            val = m_serviceAdmin.getDoubleMetric(key);
            return val;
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
        protected internal virtual double getDoubleProp(int key) 
        {
            double val;
            val = m_serviceAdmin.getDoubleProp(key);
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
        protected internal virtual int getIntMetric(System.String key) 
        {
            int val;
            val = m_serviceAdmin.getIntMetric(key);
            return val;
        }

        /// <summary>
        /// Allows to retrieve an integer property value for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        protected internal virtual int getIntProp(int key) 
        {
            int val;
            val = m_serviceAdmin.getIntProp(key);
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
        protected internal virtual long getLongMetric(System.String key) 
        {
            long val;
            val = m_serviceAdmin.getLongMetric(key);
            return val;
        }

        /// <summary>
        /// Allows to retrieve a long property vlaue for the specified key.
        /// </summary>
        /// <param name="key">
        /// Key of the property to be retrieved
        /// </param>
        /// <returns>
        /// Returns the value for the given key if it is fund else an no value
        /// exception is thrown
        /// </returns>
        protected internal virtual long getLongProp(int key) 
        {
            long val;
            val = m_serviceAdmin.getLongProp(key);
            return val;
        }
    }
}
