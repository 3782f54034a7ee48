/*
 * Implements the batch session operations and the standard object operations by forwarding each
 * call to an IProxyHandler. Every method packs its parameters into an object array and passes a
 * cached MethodInfo, that array and the current context dictionary to m_handler.invoke. It then
 * casts or converts the returned object to the declared type. The MethodInfo fields are resolved
 * once, when the type is initialised, through ProxyHelper.method with exact parameter types, so
 * overloads such as the two _create_request variants map to distinct entries. Process lets
 * oca_abuse pass through unchanged; every method rethrows any other exception as SystemException.
 */
namespace BusinessObjects.Enterprise.Security.Internal
{
	/// <summary>
	/// The class has no behaviour of its own; every operation's result comes from the handler
	/// supplied at construction.
	/// </summary>
	internal class _BatchProxy: BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// Resolved by name plus the parameter types BatchInChunk[] and BatchOutStreamHolder, so it
		/// identifies exactly the Process overload forwarded below.
		/// </summary>
		private static readonly System.Reflection.MethodInfo PROCESS_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchOperations), "Process", new System.Type[] { typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[]), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHolder) });
		/// <summary>
		/// The four-argument _create_request overload; the next field holds the six-argument one,
		/// matching the two forwarding methods.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue) });
		private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList) });
		/// <summary>
		/// Parameterless operations pass null as the parameter-type list.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
		private static readonly System.Reflection.MethodInfo _GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
		private static readonly System.Reflection.MethodInfo _GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
		/// <summary>
		/// Type.GetType("System.Int32") yields the same Type as typeof(int), matching the int
		/// parameter of _get_policy.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new System.Type[] { System.Type.GetType("System.Int32") });
		private static readonly System.Reflection.MethodInfo _HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new System.Type[] { System.Type.GetType("System.Int32") });
		private static readonly System.Reflection.MethodInfo _IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new System.Type[] { typeof(string) });
		private static readonly System.Reflection.MethodInfo _IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new System.Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object) });
		private static readonly System.Reflection.MethodInfo _NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
		private static readonly System.Reflection.MethodInfo _RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
		private static readonly System.Reflection.MethodInfo _REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new System.Type[] { typeof(string) });
		private static readonly System.Reflection.MethodInfo _SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new System.Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType) });
		/// <summary>
		/// Looked up on BatchOperations rather than on the base object interface, like PROCESS_CC.
		/// </summary>
		private static readonly System.Reflection.MethodInfo FREE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchOperations), "free", null);
		/// <summary>
		/// Receives every forwarded call; it is set once in a constructor and never replaced.
		/// </summary>
		private BusinessObjects.Enterprise.OcaFramework.IProxyHandler m_handler;
		/// <summary>
		/// Passed unchanged to every invoke call; it can be swapped through the Context property.
		/// </summary>
		private System.Collections.IDictionary m_context;

        /// <summary>
        /// Without an explicit context, calls carry IProxyHandler_Fields.NO_CONTEXT.
        /// </summary>
        internal _BatchProxy(BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler)
		{
			m_handler = handler;
			m_context = BusinessObjects.Enterprise.OcaFramework.IProxyHandler_Fields.NO_CONTEXT;
		}

        /// <summary>
        /// Stores the caller's dictionary itself, so entries the caller adds later are visible to
        /// subsequent calls.
        /// </summary>
        internal _BatchProxy(BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler, System.Collections.IDictionary context)
		{
			m_handler = handler;
			m_context = context;
		}

        public virtual void Process(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] p0, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHolder p1)
		{
            // Argument order in the array must match the parameter order of the resolved
            // MethodInfo.
            object[] args = new object[] { p0, p1 };
			object   ret;
			
			try
			{
				// Process returns void, so the invoke result is not used after the call.
				ret = m_handler.invoke(PROCESS_CC, args, m_context);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse err)
			{
				// oca_abuse is rethrown as is so callers such as UserInfo can map it with
				// SDKException.map.
				throw err;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, string p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3)
		{
            // The order p0 to p3 matches the four types used to resolve _CREATE_REQUEST_CJCC.
            object[] args = new object[] { p0, p1, p2, p3 };
			object   ret;
			
			try
			{
				ret = m_handler.invoke(_CREATE_REQUEST_CJCC, args, m_context);
				// The handler's result is cast directly, so it must be a Request or null.
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, string p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3, BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList p4, BusinessObjects.ThirdParty.OMG.CORBA.ContextList p5)
		{
            // Chooses the six-parameter MethodInfo, so the exception and context lists reach the
            // handler too.
            object[] args = new object[] { p0, p1, p2, p3, p4, p5 };
			object   ret;
			
			try
			{
				ret = m_handler.invoke(_CREATE_REQUEST_CJCCCC, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
		{
			object ret;
			
			try
			{
				// No arguments exist, so null is passed in place of an argument array.
				ret = m_handler.invoke(_DUPLICATE, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers()
		{
			object ret;
			
			try
			{
				ret = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				// The handler must return a DomainManager array or null for this cast to succeed.
				return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[]) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
		{
			object ret;
			
			try
			{
				ret = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(int p0)
		{
            // The int is boxed into the argument array.
            object[] args = new object[] { p0 };
			object   ret;
			
			try
			{
				ret = m_handler.invoke(_GET_POLICY_I, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Policy) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual int _hash(int p0)
		{
            object[] args = new object[] { p0 };
            object   ret;
			
			try
			{
				ret = m_handler.invoke(_HASH_I, args, m_context);
				// Unboxing with (int) requires the handler to return a boxed int exactly.
				return (int) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual bool _is_a(string p0)
		{
            object[] args = new object[] { p0 };
            object   ret;
			
			try
			{
				ret = m_handler.invoke(_IS_A_J, args, m_context);
				// Convert.ToBoolean accepts a boxed bool or another IConvertible value, and a null
				// result converts to false.
				return System.Convert.ToBoolean(ret);
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object p0)
		{
            object[] args = new object[] { p0 };
            object   ret;
			
			try
			{
				ret = m_handler.invoke(_IS_EQUIVALENT_C, args, m_context);
				// Same conversion as _is_a: null from the handler reads as not equivalent.
				return System.Convert.ToBoolean(ret);
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual bool _non_existent()
		{
			object ret;
			
			try
			{
				ret = m_handler.invoke(_NON_EXISTENT, null, m_context);
				// A null result from the handler reads as false here, meaning the object exists.
				return System.Convert.ToBoolean(ret);
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual void _release()
		{
			object ret;
			
			try
			{
				// Void operation; only the exception path matters to the caller.
				ret = m_handler.invoke(_RELEASE, null, m_context);
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(string p0)
		{
            object[] args = new object[] { p0 };
			object   ret;
			
			try
			{
				// The operation name p0 is forwarded as the single argument.
				ret = m_handler.invoke(_REQUEST_J, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] p0, BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType p1)
		{
            // The policy array and override type are passed in declaration order.
            object[] args = new object[] { p0, p1 };
			object   ret;
			
			try
			{
				ret = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) ret;
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        public virtual void free()
		{
			object ret;
			
			try
			{
				// Forwarded like _release, with no arguments and no result.
				ret = m_handler.invoke(FREE, null, m_context);
			}
			catch (System.Exception err)
			{
				throw (System.SystemException) err;
			}
		}

        /// <summary>
        /// Assigning a new dictionary affects only calls made after the assignment; a call already
        /// in progress has been given the old reference.
        /// </summary>
        public virtual System.Collections.IDictionary Context
		{
			get
			{
				return m_context;
			}
			set
			{
				m_context = value;
			}
		}
	}
}
