/*
 * Wraps a CORBA OCAAdministrator for one server, exposing its name, version, service names and
 * service-admin objects. initialize must run first, once per instance; it stores the remote admin
 * and name, and the other members reach the server through m_admin. Remote failures of type
 * oca_abuse or CORBA SystemException are rethrown as the exception SDKException.map builds. The
 * protected property and metric getters forward to the ServiceAdmin that initServiceAdmin creates,
 * so they need that call to have succeeded first.
 */
using System;
using Oca = BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Admin.Internal
{
	public class Administrator : IAdministrator, IInternalAdminService
	{
        public virtual String Name
		{
			get
			{
				// Null until initialize has run.
				return m_name;
			}
		}
		
		public virtual String Version
		{
			
			get
			{
                String version = null;
                try
                {
                    // Each read makes a remote call; the version is not cached.
                    version = m_admin.getVersion();
                }
                catch (Oca.oca_abuse ex)
                {
                    throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
                }
                return version;
			}			
			
		}

		/// <summary>WARNING: This function really should not be used except for diagnostic purposes.  If at all possible, you should
		/// find a way to get along on your own... This backdoor method is very likely to disappear in the near future.</summary>
		public virtual String[] ServiceAdminNames
		{
			get
			{
                String[] names = null;
				try
				{
					// Fetched from the server on every read.
					names = m_admin.getServices();
				}
				catch (Oca.oca_abuse ex)
				{
					throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
				}
				catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
				{
					throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
				}
				return names;
			}			
		}
		
		public virtual IServiceAdmin ServiceAdmin
		{
			get
			{
				// Null until initServiceAdmin obtains a non-null service admin.
				return m_svcAdm;
			}
		}


		public virtual IServerGeneralMetrics ServerGeneralAdmin
		{
			get
			{
			    // Returns the cached wrapper after the first successful lookup.
			    if (m_genericAdmin != null)
			    {
			        return m_genericAdmin;
			    }
			    try
			    {
			        // Asks for the service admin under the empty name. If the server returns null,
			        // nothing is cached, null is returned, and the next read asks again.
			        BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAServiceAdmin ocaAdmin = this.m_admin.getServiceAdmin("");
			        if (ocaAdmin != null)
			        {
			            this.m_genericAdmin = new ServerGeneralMetrics(ocaAdmin);
			        }
			    }
                catch (Oca.oca_abuse ex)
                {
                    throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
                {
                    throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
                }
			    return this.m_genericAdmin;
			}			
		}
		
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(Administrator).FullName);
		
		/// <summary>INTERNAL: A reference to the actual admin object</summary>
        private BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAAdministrator m_admin = null;
		
		private String m_name = null;

		/// <summary>INTERNAL: A reference to the CORBA service admin</summary>
		private BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAServiceAdmin m_ocaServiceAdmin;

		/// <summary>INTERNAL: A reference to the internal service admin</summary>
		private ServiceAdmin m_svcAdm = null;

		/// <summary>INTERNAL: A reference to the internal generic admin</summary>
	    private ServerGeneralMetrics m_genericAdmin = null;
	    
        public Administrator()
		{
		}
		
		/// <summary>INTERNAL: Initializes the server object with a CORBA admin object</summary>
		/// <param name="name"></param>
		/// <param name="admin"></param>
		/// <param name="uri"></param>
		/// <param name="serverObj"></param>
		public virtual void initialize(System.String name, System.Object admin, System.String uri, BusinessObjects.Enterprise.Infostore.IInfoObject serverObj)
		{
			// Calling initialize a second time only logs this assertion; the fields are still
			// overwritten.
			LOG.assertLog(m_admin == null, "Assertion failed");
			
			// An object that is not an OCAAdministrator fails this cast with InvalidCastException;
			// null is reported as UnexpectedException instead.
			m_admin = (BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAAdministrator) admin;
			if (m_admin == null)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.UnexpectedException();
			}
			
			m_name = name;
		}
		
		protected internal virtual void initServiceAdmin(System.String name)
		{
			try
			{
				// A null result clears m_ocaServiceAdmin but leaves any earlier m_svcAdm in place.
				m_ocaServiceAdmin = m_admin.getServiceAdmin(name);
				if (m_ocaServiceAdmin != null)
				{
					m_svcAdm = new ServiceAdmin(m_ocaServiceAdmin);
				}
			}
            catch (Oca.oca_abuse ex)
            {
                throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException ex)
            {
                throw BusinessObjects.Enterprise.Exception.SDKException.map(ex);
            }
		}
		
		protected internal virtual System.Object getOCAServiceAdmin()
		{
			// Returns the raw CORBA object, which is null before initServiceAdmin.
			return m_ocaServiceAdmin;
		}
		
		protected internal virtual System.String getStringProp(System.String key)
		{
            // String-keyed property lookups always throw SystemException; properties are read by
            // int key, and metrics by string key.
            throw new System.SystemException();
		}
		
		protected internal virtual System.String getStringProp(int key)
		{
            // The cast throws when the server property is not a string.
            return (System.String) m_svcAdm.getServerProperty(key);
		}

		protected internal virtual System.String getStringMetric(System.String key)
		{
			return (System.String) m_svcAdm.getMetric(key);
		}
		
		protected internal virtual int getIntProp(System.String key)
		{
            // Same as the string-keyed string lookup: always throws.
            throw new System.SystemException();
		}
		
		protected internal virtual int getIntProp(int key)
		{
			return m_svcAdm.getIntProp(key);
		}

		protected internal virtual int getIntMetric(System.String key)
		{
			return m_svcAdm.getIntMetric(key);
		}
		
		protected internal virtual long getLongProp(int key)
		{
			return m_svcAdm.getLongProp(key);
		}

		protected internal virtual long getLongMetric(System.String key)
		{
			return m_svcAdm.getLongMetric(key);
		}

		protected internal virtual bool getBoolProp(int key)
		{
			return m_svcAdm.getBoolProp(key);
		}

		protected internal virtual bool getBoolMetric(System.String key)
		{
			return m_svcAdm.getBoolMetric(key);
		}

		protected internal virtual double getDoubleProp(int key)
		{
			return m_svcAdm.getDoubleProp(key);
		}

		protected internal virtual double getDoubleMetric(System.String key)
		{
			return m_svcAdm.getDoubleMetric(key);
		}
	} //end Administrator
}
