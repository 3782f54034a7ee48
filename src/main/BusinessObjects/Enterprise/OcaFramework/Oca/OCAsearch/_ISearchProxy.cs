/*
 * Forwards every search-object call to an IProxyHandler. Each method packs its arguments into an
 * object array and passes it to the handler's invoke, together with a cached MethodInfo naming the
 * target operation and the current context dictionary. It then casts the returned object to the
 * declared result type. The MethodInfo values are resolved once in static readonly fields: the
 * CORBA Object operations against that interface, and pleaseDoIt against ISearchOperations. The
 * handler and the context are the only instance state, and the context can be replaced between
 * calls. Handler exceptions are rethrown as SystemException, but pleaseDoIt keeps oca_abuse under
 * its own type.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.Search
{
    /// <summary>
    /// Implements ISearchOperations and the CORBA Object operations purely by delegation. It holds
    /// no remote reference of its own, so what a call reaches depends on the handler given at
    /// construction.
    /// </summary>
    internal class _ISearchProxy : BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch.ISearchOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        #region ### Methods Definition ###

        /// <summary>
        /// Dictionary sent with each invoke. Every method reads the field at call time, so a new
        /// value affects only calls made after the assignment.
        /// </summary>
        public virtual System.Collections.IDictionary Context
        {
			get
			{
            	return this.m_context;
	        }
	        set
	        {
	            this.m_context = value;
	        }
        }

        /// <summary>
        /// Starts with NO_CONTEXT, so calls carry the framework's empty context until Context is
        /// set. SearchService builds its stub with this constructor.
        /// </summary>
        internal _ISearchProxy(IProxyHandler handler)
        {
            m_handler = handler;
            m_context = IProxyHandler_Fields.NO_CONTEXT;
        }

        /// <summary>
        /// Stores the context exactly as given; whatever is passed here, including null, is handed
        /// to every later invoke until Context is reassigned.
        /// </summary>
        internal _ISearchProxy(IProxyHandler handler, System.Collections.IDictionary context)
        {
            m_handler = handler;
            m_context = context;
        }
		
		/// <summary>
		/// Six-argument _create_request. The array order p0 to p5 must match the parameter types
		/// registered in _CREATE_REQUEST_CJCCCC, because the handler receives only that MethodInfo
		/// and this array.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3, BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList p4, BusinessObjects.ThirdParty.OMG.CORBA.ContextList p5)
		{
			System.Object[] parameters = new System.Object[]{p0, p1, p2, p3, p4, p5};
			
			BusinessObjects.ThirdParty.OMG.CORBA.Request result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_CREATE_REQUEST_CJCCCC, parameters, this.m_context);
				result = (BusinessObjects.ThirdParty.OMG.CORBA.Request) tmpObj;
			}
			catch (System.Exception localException)
			{
				// The cast only changes the static type of the throw; the same exception object
				// propagates to the caller.
				throw (System.SystemException) localException;
			}
			return result;
		}

        /// <summary>
        /// Four-argument overload routed through its own MethodInfo, so the handler can tell the
        /// two _create_request signatures apart even though both share a name.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3)
        {
            System.Object[] parameters = new System.Object[]{p0, p1, p2, p3};

            BusinessObjects.ThirdParty.OMG.CORBA.Request result;
            try
            {
                System.Object tmpObj = this.m_handler.invoke(_CREATE_REQUEST_CJCC, parameters, this.m_context);
                result = (BusinessObjects.ThirdParty.OMG.CORBA.Request) tmpObj;
            }
            catch (System.Exception localException)
            {
                throw (System.SystemException) localException;
            }
            return result;
        }
		
		/// <summary>
		/// No arguments, so null is passed as the parameter array, matching the null type list used
		/// when _DUPLICATE was resolved.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
		{
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_DUPLICATE, null, this.m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
		}
		
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers()
		{
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_GET_DOMAIN_MANAGERS, null, this.m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[]) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
		}
		
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
		{
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_GET_INTERFACE_DEF, null, this.m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
		}
		
		/// <summary>
		/// The int is boxed into the array, so the handler sees a System.Int32, the same type
		/// _GET_POLICY_I was resolved with.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(int p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			BusinessObjects.ThirdParty.OMG.CORBA.Policy result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_GET_POLICY_I, parameters, this.m_context);
				result = (BusinessObjects.ThirdParty.OMG.CORBA.Policy) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		/// <summary>
		/// The handler's result is unboxed straight to int, so the handler must return a boxed
		/// Int32 for this call.
		/// </summary>
		public virtual int _hash(int p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			int result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_HASH_I, parameters, this.m_context);
				result = (System.Int32) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		/// <summary>
		/// The string is forwarded untouched and the handler's reply is unboxed to bool.
		/// </summary>
		public virtual bool _is_a(System.String p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			bool result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_IS_A_J, parameters, this.m_context);
				result = (System.Boolean) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			bool result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_IS_EQUIVALENT_C, parameters, this.m_context);
				result = (System.Boolean) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		public virtual bool _non_existent()
		{
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_NON_EXISTENT, null, this.m_context);
				return (System.Boolean) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
		}
		
		/// <summary>
		/// The handler's return value is discarded; only an exception from the handler reaches the
		/// caller.
		/// </summary>
		public virtual void _release()
		{
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_RELEASE, null, this.m_context);
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
		}

		/// <summary>
		/// Forwards the operation name string as the sole argument and casts the handler's reply to
		/// a Request.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(System.String p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			BusinessObjects.ThirdParty.OMG.CORBA.Request result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_REQUEST_J, parameters, this.m_context);
				result = (BusinessObjects.ThirdParty.OMG.CORBA.Request) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] p0, BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType p1)
		{
			System.Object[] parameters = new System.Object[]{p0, p1};
			
			BusinessObjects.ThirdParty.OMG.CORBA.Object result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(_SET_POLICY_OVERRIDE_CC, parameters, this.m_context);
				result = (BusinessObjects.ThirdParty.OMG.CORBA.Object) tmpObj;
			}
			catch (System.Exception localException)
			{
				throw (System.SystemException) localException;
			}
			return result;
		}
		
		/// <summary>
		/// The only search-specific operation: a request string goes out and a reply string comes
		/// back. SearchService builds the request text from a command object and parses this reply.
		/// </summary>
		public virtual System.String pleaseDoIt(System.String p0)
		{
			System.Object[] parameters = new System.Object[]{p0};
			
			System.String result;
			try
			{
				System.Object tmpObj = this.m_handler.invoke(PLEASE_DO_IT_J, parameters, this.m_context);
				result = (System.String) tmpObj;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse localException1)
			{
				// oca_abuse is caught before the general handler and rethrown with its own type,
				// so SearchService.pleaseDoIt can catch it and turn it into a
				// SearchServiceException.
				throw localException1;
			}
			catch (System.Exception exception)
			{
				throw (System.SystemException) exception;
			}
			return result;
		}
		
		#endregion

        #region ### Static Fields Definition ###

        /// <summary>
        /// Resolved once at type initialisation through ProxyHelper.method, from declaring type,
        /// name and parameter types. Each proxy method passes one of these fields so the handler
        /// knows which operation to perform.
        /// </summary>
        private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList)});
        private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue)});
        private static readonly System.Reflection.MethodInfo _DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
        private static readonly System.Reflection.MethodInfo _GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
        private static readonly System.Reflection.MethodInfo _GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
        /// <summary>
        /// Uses System.Type.GetType with a type-name string rather than typeof; both give the Int32
        /// type here.
        /// </summary>
        private static readonly System.Reflection.MethodInfo _GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new System.Type[]{System.Type.GetType("System.Int32")});
        private static readonly System.Reflection.MethodInfo _HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new System.Type[]{System.Type.GetType("System.Int32")});
        private static readonly System.Reflection.MethodInfo _IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new System.Type[]{System.Type.GetType("System.String")});
        private static readonly System.Reflection.MethodInfo _IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new System.Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});
        private static readonly System.Reflection.MethodInfo _NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
        private static readonly System.Reflection.MethodInfo _RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
        private static readonly System.Reflection.MethodInfo _REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new System.Type[]{System.Type.GetType("System.String")});
        private static readonly System.Reflection.MethodInfo _SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new System.Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType)});
        /// <summary>
        /// Unlike every other field here, this one is resolved against ISearchOperations rather
        /// than the CORBA Object interface.
        /// </summary>
        private static readonly System.Reflection.MethodInfo PLEASE_DO_IT_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch.ISearchOperations), "pleaseDoIt", new System.Type[]{System.Type.GetType("System.String")});

        #endregion

        /// <summary>
        /// Set only in the constructors and never reassigned, so one proxy always forwards to the
        /// same handler.
        /// </summary>
        private IProxyHandler m_handler;
		
		private System.Collections.IDictionary m_context;
    }
}
