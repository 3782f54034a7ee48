using System;
using System.Runtime.InteropServices;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Properties.Internal;
using CR = BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Admin;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.OcaFramework;



namespace BusinessObjects.Enterprise.Admin.Internal 
{
    /// <summary>
    /// Controls access to critical Server statistics that can be used to monitor the health of your Server. 
    /// </summary>
    [ComVisible(false)]
    public abstract class AbstractServerAdmin : Administrator 
    {
        /// <summary>
        /// Gets the Server Administration metrics component for the specified service in an Information Store. 
        /// </summary>
        public override IServiceAdmin ServiceAdmin 
        {
            get 
            {
                IServiceAdmin val;
                val = base.ServiceAdmin;
                return val;
            }
        }

        /// <summary>
        /// Gets the name of the Server Administration component. 
        /// </summary>
        public override string Name 
        {
            get 
            {
                string val;
                val = base.Name;
                return val;
            }
        }

        /// <summary>
        /// Gets the version of the Server Administration component. 
        /// </summary>
        public override string Version {
            get {
                string val;
                val = base.Version;
                return val;
            }
        }

        /// <summary>
        /// Gets the names of the services for which the Server Administration component is to retrieve server
        /// metrics. 
        /// </summary>
        public override string[] ServiceAdminNames 
        {
            get 
            {
                string[] val;
                val = base.ServiceAdminNames;
                return val;
            }
        }

        /// <summary>
        /// Gets an object that retrieves server general metrics. 
        /// </summary>
        public override IServerGeneralMetrics ServerGeneralAdmin 
        {
            get 
            {
                IServerGeneralMetrics val;
                val = base.ServerGeneralAdmin;
                return val;
            }
        }

        /// <summary>
        /// Initiates access to the metric &amp; admin specific protected properties of the <c>Administrator</c>. 
        /// </summary>
        /// <remarks>
        /// The <c>Administrator</c> utilizes its properties to allow subclasses to 
        /// subclassed utilize the properties that are specific to the derived
        /// class.
        /// Typically subclasses utilize metrics and administration specific properties.
        /// </remarks>
        /// <param name="name">
        /// Name of the component.
        /// </param>
        /// <param name="admin">
        /// The instance of the wrapped administration object.
        /// </param>
        /// <param name="uri">
        /// the uri of the Administrator instance
        /// </param>    
        /// <param name="serverObj">
        /// the <c>IInfoObject</c> of the ADMIN_CER or ADMIN_APS 
        /// </param>
        public override void initialize(string name, object admin, string uri, BusinessObjects.Enterprise.Infostore.IInfoObject serverObj) 
        {
            base.initialize(name, admin, uri, serverObj);
        }

        /// <summary>
        /// Initializes the administration component which is specific to the service.
        /// </summary>
        /// <param name="name">
        /// name of the service
        /// </param>
        protected internal override void initServiceAdmin(string name) 
        {
            base.initServiceAdmin(name);
        }

        /// <summary>
        /// Gets the instance of the encapsulated CORBA Administration object.
        /// </summary>
        /// <remarks>
        /// Utilize this method only if you need to interact with the underlying infrastructure implementation.
        /// </remarks>
        /// <returns>
        /// Returns the instance of the encapsulated CORBA Administration object.
        /// </returns>
        protected internal override System.Object getOCAServiceAdmin() 
        {
            Object val;
            val = base.getOCAServiceAdmin();
            return val;
        }

        /// <summary>
        /// Gets the string property value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the string property value for the specified key in the cache.
        /// </returns>    
        protected internal override System.String getStringProp(int key) 
        {
            String val;
            val = base.getStringProp(key);
            return val;
        }

        /// <summary>
        /// Gets the string metric value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the string metric value for the specified key in the cache.
        /// </returns>    
        protected internal override System.String getStringMetric(System.String key) 
        {
            String val;
            val = base.getStringMetric(key);
            return val;
        }

        /// <summary>
        /// Gets the int property value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the int property value for the specified key in the cache.
        /// </returns>    
        protected internal override int getIntProp(int key) 
        {
            int val;
            val = base.getIntProp(key);
            return val;
        }

        /// <summary>
        /// Gets the int metric value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the int metric value for the specified key in the cache.
        /// </returns>    
        protected internal override int getIntMetric(System.String key) 
        {
            int val;
            val = base.getIntMetric(key);
            return val;
        }

        /// <summary>
        /// Gets the long property value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the long property value for the specified key in the cache.
        /// </returns>    
        protected internal override long getLongProp(int key) 
        {
            long val;
            val = base.getLongProp(key);
            return val;
        }

        /// <summary>
        /// Gets the long metric value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the long metric value for the specified key in the cache.
        /// </returns>    
        protected internal override long getLongMetric(System.String key) 
        {
            long val;
            val = base.getLongMetric(key);
            return val;
        }

        /// <summary>
        /// Gets the bool property value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the bool property value for the specified key in the cache.
        /// </returns>    
        protected internal override bool getBoolProp(int key) 
        {
            bool val;
            val = base.getBoolProp(key);
            return val;
        }

        /// <summary>
        /// Gets the bool metric value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the bool metric value for the specified key in the cache.
        /// </returns>    
        protected internal override bool getBoolMetric(System.String key) 
        {
            bool val;
            val = base.getBoolMetric(key);
            return val;
        }

        /// <summary>
        /// Gets the double property value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the double property value for the specified key in the cache.
        /// </returns>    
        protected internal override double getDoubleProp(int key) 
        {
            double val;
            val = base.getDoubleProp(key);
            return val;
        }

        /// <summary>
        /// Gets the double metric value for the specified key in the cache.
        /// </summary>
        /// <param name="key">
        /// key for the property
        /// </param>
        /// <returns>
        /// Returns the double metric value for the specified key in the cache.
        /// </returns>    
        protected internal override double getDoubleMetric(System.String key) 
        {
            double val;
            val = base.getDoubleMetric(key);
            return val;
        }
    }
}
