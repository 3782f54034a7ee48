using System;
using System.Collections;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.Infostore.Internal {
	/// <summary>
/// Generated proxy for interface 'InfoStoreEx2'
/// </summary>
internal class _InfoStoreEx2Proxy : BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreEx2Operations, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreEx, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreExOperations, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStore, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		/// <summary>
		/// Set only by the constructors and never reassigned, so every call made through one proxy
		/// instance reaches the same handler.
		/// </summary>
		private BusinessObjects.Enterprise.OcaFramework.IProxyHandler m_handler;
		/// <summary>
		/// Sent as the third argument of every invoke call; the one-argument constructor starts it
		/// at IProxyHandler_Fields.NO_CONTEXT.
		/// </summary>
		private IDictionary m_context;
		/// <summary>
		/// The field is read at each call rather than captured, so assigning a new dictionary
		/// affects every later call on this instance; the setter stores whatever it is given, null
		/// included.
		/// </summary>
		public virtual IDictionary Context {
			get {
				return m_context;
			}
			set {
				m_context = value;
			}
		}

		/// <summary>
		/// For callers with no call context: it falls back to the NO_CONTEXT value exposed by
		/// IProxyHandler_Fields.
		/// </summary>
		internal _InfoStoreEx2Proxy(BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler) {
			m_handler = handler;
			m_context = BusinessObjects.Enterprise.OcaFramework.IProxyHandler_Fields.NO_CONTEXT;
		}

		/// <summary>
		/// Stores the caller's dictionary reference itself, so entries the caller later adds or
		/// removes are visible to subsequent calls.
		/// </summary>
		internal _InfoStoreEx2Proxy(BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler, IDictionary context) {
			m_handler = handler;
			m_context = context;
		}

		/// <summary>
		/// This overload and the six-parameter one below share a name but resolve to different
		/// MethodInfo keys, because the lookup includes parameter types; the handler tells them
		/// apart only by that key.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3) {
			// The position of each value in the array matches the type list used to resolve
			// _CREATE_REQUEST_CJCC, and the handler reads the arguments by position.
			object[] args = new object[] {p0, p1, p2, p3};
			try {
				// invoke returns object. If the handler returns a different reference type, the
				// cast below throws InvalidCastException; a null result comes back as null.
				object __result = m_handler.invoke(_CREATE_REQUEST_CJCC, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request)(__result);
			} catch (System.Exception e) {
				// Any exception from invoke or from the cast is rethrown through a cast to
				// System.SystemException. The CORBA object operations list no operation-specific
				// exception types.
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3, BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList p4, BusinessObjects.ThirdParty.OMG.CORBA.ContextList p5) {
			object[] args = new object[] {p0, p1, p2, p3, p4, p5};
			try {
				object __result = m_handler.invoke(_CREATE_REQUEST_CJCCCC, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate() {
			try {
				// Parameterless operations pass null instead of an empty array, which matches the
				// null type list used when _DUPLICATE was resolved.
				object __result = m_handler.invoke(_DUPLICATE, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers() {
			try {
				object __result = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				// The handler must return an array typed as DomainManager[]; an object[] holding
				// DomainManager elements would fail this cast.
				return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[])(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def() {
			try {
				object __result = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(int p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(_GET_POLICY_I, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Policy)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual int _hash(int p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(_HASH_I, args, m_context);
				// Unboxing requires a boxed Int32 exactly. A handler returning a boxed long 5
				// makes this throw InvalidCastException instead of converting, and a null result
				// throws NullReferenceException.
				return (int)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual bool _is_a(System.String p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(_IS_A_J, args, m_context);
				// Same unboxing rule as _hash: only a boxed bool is accepted, and null throws.
				return (bool)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(_IS_EQUIVALENT_C, args, m_context);
				return (bool)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual bool _non_existent() {
			try {
				object __result = m_handler.invoke(_NON_EXISTENT, null, m_context);
				return (bool)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual void _release() {
			try {
				// The result is discarded; for void operations, failure is signalled only by an
				// exception.
				object __result = m_handler.invoke(_RELEASE, null, m_context);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(System.String p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(_REQUEST_J, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] p0, BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType p1) {
			object[] args = new object[] {p0, p1};
			try {
				object __result = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object)(__result);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// The InfoStore operations from here down add a catch for oca_abuse ahead of the general
		/// clause. This lets that exception reach the caller with its own type.
		/// </summary>
		public virtual int commit(int p0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob[] p1, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder p2) {
			object[] args = new object[] {p0, p1, p2};
			try {
				object __result = m_handler.invoke(COMMIT_ICC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual void free() {
			try {
				object __result = m_handler.invoke(FREE, null, m_context);
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// Nothing is returned, so any data this operation yields can come back only through the
		/// holder p1, which is put into the argument array as the object passed in.
		/// </summary>
		public virtual void getUIDs(int p0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDsHolder p1) {
			object[] args = new object[] {p0, p1};
			try {
				object __result = m_handler.invoke(GET_UIDS_IC, args, m_context);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// This and prepare_commitEx2 take the same int but different holder types. Their keys are
		/// resolved on different interfaces, InfoStoreOperations and InfoStoreEx2Operations.
		/// </summary>
		public virtual int prepare_commit(int p0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDsHolder p1) {
			object[] args = new object[] {p0, p1};
			try {
				object __result = m_handler.invoke(PREPARE_COMMIT_IC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		public virtual int prepare_commitEx2(int p0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDExsHolder p1) {
			object[] args = new object[] {p0, p1};
			try {
				object __result = m_handler.invoke(PREPARE_COMMIT_EX2_IC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// The string p1 goes to the handler unchanged; this proxy does no parsing or checks on it.
		/// </summary>
		public virtual int query(int p0, System.String p1, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder p2) {
			object[] args = new object[] {p0, p1, p2};
			try {
				object __result = m_handler.invoke(QUERY_IJC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// Unlike query, this passes two holders in positions 2 and 3, matching the four-entry type
		/// list of QUERY_EX_IJCC.
		/// </summary>
		public virtual int queryEx(int p0, System.String p1, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder p2, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoObjectWireIteratorHolder p3) {
			object[] args = new object[] {p0, p1, p2, p3};
			try {
				object __result = m_handler.invoke(QUERY_EX_IJCC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// The listener object p3 is handed to the handler as passed; this proxy keeps no record of
		/// it or of the returned int.
		/// </summary>
		public virtual int register_query(int p0, System.String p1, int p2, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener p3) {
			object[] args = new object[] {p0, p1, p2, p3};
			try {
				object __result = m_handler.invoke(REGISTER_QUERY_IJIC, args, m_context);
				return (int)(__result);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// The int given here is forwarded unchanged; nothing in this class links it to an earlier
		/// register_query call.
		/// </summary>
		public virtual void unregister_query(int p0) {
			object[] args = new object[] {p0};
			try {
				object __result = m_handler.invoke(UNREGISTER_QUERY_I, args, m_context);
			} catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
				throw e;
			} catch (System.Exception e) {
				throw (System.SystemException)e;
			}
		}

		/// <summary>
		/// The static keys below are built once, when the type is initialized, and are shared by
		/// all instances. Each one identifies an operation by the interface type, name and
		/// parameter types given to ProxyHelper.method, and invoke receives it as its first
		/// argument.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue)});
		private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList)});
		/// <summary>
		/// A null type list marks a parameterless operation, matching the null argument array that
		/// _duplicate passes.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
		private static readonly System.Reflection.MethodInfo _GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
		private static readonly System.Reflection.MethodInfo _GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
		/// <summary>
		/// Type.GetType("System.Int32") gives the same Type as typeof(int), so this matches the int
		/// parameter of _get_policy.
		/// </summary>
		private static readonly System.Reflection.MethodInfo _GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new System.Type[] {Type.GetType("System.Int32")});
		private static readonly System.Reflection.MethodInfo _HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new System.Type[] {Type.GetType("System.Int32")});
		private static readonly System.Reflection.MethodInfo _IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new System.Type[] {typeof(System.String)});
		private static readonly System.Reflection.MethodInfo _IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});
		private static readonly System.Reflection.MethodInfo _NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
		private static readonly System.Reflection.MethodInfo _RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
		private static readonly System.Reflection.MethodInfo _REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new System.Type[] {typeof(System.String)});
		private static readonly System.Reflection.MethodInfo _SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType)});
		/// <summary>
		/// The interface passed differs by operation. commit, free and the query methods use
		/// InfoStoreOperations; queryEx uses InfoStoreExOperations; getUIDs and prepare_commitEx2
		/// use InfoStoreEx2Operations.
		/// </summary>
		private static readonly System.Reflection.MethodInfo COMMIT_ICC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "commit", new System.Type[] {Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob[]), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder)});
		private static readonly System.Reflection.MethodInfo FREE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "free", null);
		private static readonly System.Reflection.MethodInfo GET_UIDS_IC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreEx2Operations), "getUIDs", new System.Type[] {Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDsHolder)});
		private static readonly System.Reflection.MethodInfo PREPARE_COMMIT_IC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "prepare_commit", new System.Type[] {Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDsHolder)});
		private static readonly System.Reflection.MethodInfo PREPARE_COMMIT_EX2_IC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreEx2Operations), "prepare_commitEx2", new System.Type[] {Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDExsHolder)});
		private static readonly System.Reflection.MethodInfo QUERY_IJC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "query", new System.Type[] {Type.GetType("System.Int32"), typeof(System.String), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder)});
		private static readonly System.Reflection.MethodInfo QUERY_EX_IJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreExOperations), "queryEx", new System.Type[] {Type.GetType("System.Int32"), typeof(System.String), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHolder), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoObjectWireIteratorHolder)});
		/// <summary>
		/// Int32 appears twice, for p0 and p2, in the same order as the args array built in
		/// register_query.
		/// </summary>
		private static readonly System.Reflection.MethodInfo REGISTER_QUERY_IJIC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "register_query", new System.Type[] {Type.GetType("System.Int32"), typeof(System.String), Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener)});
		private static readonly System.Reflection.MethodInfo UNREGISTER_QUERY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreOperations), "unregister_query", new System.Type[] {Type.GetType("System.Int32")});
	}
}
