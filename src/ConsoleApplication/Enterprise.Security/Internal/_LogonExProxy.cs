/*
 * Forwards every logon and object call to a pluggable IProxyHandler and does no work of its own.
 * Each public method packs its parameters into an object array. It then passes the handler a
 * cached MethodInfo naming the interface member being called, together with the current context
 * dictionary. Whatever comes back is unboxed or cast to the declared return type. The MethodInfo
 * values are resolved once in the static constructor, so they exist before any instance method
 * runs, and the only per-instance state is the handler and the context, both read on every call.
 */
namespace BusinessObjects.Enterprise.Security.Internal
{
	using System;
	using System.Collections;
	using System.Reflection;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.Enterprise.OcaFramework;
	using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
	using BusinessObjects.Enterprise.OcaFramework.Oca;
	using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;

	/// <summary>
	/// Implements LogonExOperations, Logon, LogonOperations and the CORBA Object members by
	/// delegation. Every member, including the CORBA housekeeping ones such as _duplicate and
	/// _release, goes through m_handler.invoke rather than a local implementation.
	/// </summary>
	internal class _LogonExProxy: LogonExOperations, Logon, LogonOperations, Object, IDLEntity
	{
		/// <summary>
		/// Dictionary handed to the handler as the third argument of every invoke. Assigning it
		/// changes what later calls send; earlier calls already passed the previous value.
		/// </summary>
		public virtual IDictionary Context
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


		/// <summary>
		/// Starts with IProxyHandler_Fields.NO_CONTEXT as the context, so calls made before Context
		/// is assigned still pass that value to the handler.
		/// </summary>
		internal _LogonExProxy(IProxyHandler handler)
		{
			m_handler = handler;
			m_context = IProxyHandler_Fields.NO_CONTEXT;
		}

		/// <summary>
		/// Stores the caller's dictionary as is, with no null check, so a null context reaches the
		/// handler unchanged.
		/// </summary>
		internal _LogonExProxy(IProxyHandler handler, IDictionary context)
		{
			m_handler = handler;
			m_context = context;
		}

		/// <summary>
		/// Sends the four parameters in declaration order to the handler under CONTINUE_LOGON_BJCC
		/// and returns the handler's result as an int.
		/// </summary>
		public virtual int ContinueLogon(byte[] p0, string p1, SeqPropertyHolder p2, SeqOctetHolder p3)
		{
			// The array order must match the parameter types registered for CONTINUE_LOGON_BJCC in
			// the static constructor: byte[], string, SeqPropertyHolder, SeqOctetHolder.
			object[] arguments = new object[] { p0, p1, p2, p3 } ;
			object __result = null;
			int __return;

			try
			{
				__result = m_handler.invoke(CONTINUE_LOGON_BJCC, arguments, m_context);
				// This is an unboxing cast, so the handler must return a boxed Int32. A boxed
				// value of another numeric type, such as a long, fails the cast instead of being
				// converted.
				__return = (int)__result;
			}
			catch(oca_abuse ex)
			{
				// oca_abuse has its own clause, listed before the general one, so it leaves
				// through this rethrow and never reaches the System.Exception clause below. Catch
				// clauses are tried in order, so swapping them would send oca_abuse down the
				// general path.
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		/// <summary>
		/// Returns void and ignores the handler's result. Nothing reaches the caller except through
		/// changes the handler makes to the p1 holder, or an exception.
		/// </summary>
		public virtual void GetParams(string p0, SeqPropertyHolder p1)
		{
			object[] arguments = new object[] { p0, p1 } ;
			object __result = null;

			try
			{
				__result = m_handler.invoke(GET_PARAMS_JC, arguments, m_context);
			}
			catch(oca_abuse ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return ;
		}

		/// <summary>
		/// Same pattern as ContinueLogon with two arguments, keyed by LOGON_WITH_TOKEN_BC; the
		/// result must be a boxed Int32.
		/// </summary>
		public virtual int LogonWithToken(byte[] p0, SeqPropertyHolder p1)
		{
			object[] arguments = new object[] { p0, p1 } ;
			object __result = null;
			int __return;

			try
			{
				__result = m_handler.invoke(LOGON_WITH_TOKEN_BC, arguments, m_context);
				__return = (int)__result;
			}
			catch(oca_abuse ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		/// <summary>
		/// The only member here resolved against LogonExOperations rather than LogonOperations (see
		/// the static constructor). It takes the token as a string instead of a byte array.
		/// </summary>
		public virtual int LogonWithTokenEx(string p0, SeqPropertyHolder p1)
		{
			object[] arguments = new object[] { p0, p1 } ;
			object __result = null;
			int __return;

			try
			{
				__result = m_handler.invoke(LOGON_WITH_TOKEN_EX_JC, arguments, m_context);
				__return = (int)__result;
			}
			catch(oca_abuse ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		/// <summary>
		/// Same argument shape as ContinueLogon but keyed by USER_LOGON_BJCC. The handler can tell
		/// the two apart only by the MethodInfo it receives.
		/// </summary>
		public virtual int UserLogon(byte[] p0, string p1, SeqPropertyHolder p2, SeqOctetHolder p3)
		{
			object[] arguments = new object[] { p0, p1, p2, p3 } ;
			object __result = null;
			int __return;

			try
			{
				__result = m_handler.invoke(USER_LOGON_BJCC, arguments, m_context);
				__return = (int)__result;
			}
			catch(oca_abuse ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		/// <summary>
		/// The two _create_request overloads differ only in the trailing ExceptionList and
		/// ContextList parameters. Each has its own MethodInfo, so the handler sees which overload
		/// was used. None of the CORBA members has an oca_abuse clause.
		/// </summary>
		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3, ExceptionList p4, ContextList p5)
		{
			object[] arguments = new object[] { p0, p1, p2, p3, p4, p5 } ;
			object __result = null;
			Request __return;

			try
			{
				__result = m_handler.invoke(_CREATE_REQUEST_CJCCCC, arguments, m_context);
				__return = (Request)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3)
		{
			object[] arguments = new object[] { p0, p1, p2, p3 } ;
			object __result = null;
			Request __return;

			try
			{
				// Uses _CREATE_REQUEST_CJCC, which was registered with four parameter types to
				// match this four-element array.
				__result = m_handler.invoke(_CREATE_REQUEST_CJCC, arguments, m_context);
				__return = (Request)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual Object _duplicate()
		{
			object __result = null;
			Object __return;

			try
			{
				// Parameterless members pass null rather than an empty array as the argument list.
				__result = m_handler.invoke(_DUPLICATE, null, m_context);
				__return = (Object)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual DomainManager[] _get_domain_managers()
		{
			object __result = null;
			DomainManager[] __return;

			try
			{
				__result = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				__return = (DomainManager[])__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual Object _get_interface_def()
		{
			object __result = null;
			Object __return;

			try
			{
				__result = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				__return = (Object)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual Policy _get_policy(int p0)
		{
			object[] arguments = new object[] { p0 } ;
			object __result = null;
			Policy __return;

			try
			{
				// p0 is boxed into the argument array; _hash does the same with its int.
				__result = m_handler.invoke(_GET_POLICY_I, arguments, m_context);
				__return = (Policy)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual int _hash(int p0)
		{
			object[] arguments = new object[] { p0 } ;
			object __result = null;
			int __return;

			try
			{
				__result = m_handler.invoke(_HASH_I, arguments, m_context);
				__return = (int)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual bool _is_a(string p0)
		{
			object[] arguments = new object[] { p0 } ;
			object __result = null;
			bool __return;

			try
			{
				// The handler must return a boxed Boolean here, as it must for _is_equivalent and
				// _non_existent.
				__result = m_handler.invoke(_IS_A_J, arguments, m_context);
				__return = (bool)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual bool _is_equivalent(Object p0)
		{
			object[] arguments = new object[] { p0 } ;
			object __result = null;
			bool __return;

			try
			{
				__result = m_handler.invoke(_IS_EQUIVALENT_C, arguments, m_context);
				__return = (bool)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual bool _non_existent()
		{
			object __result = null;
			bool __return;

			try
			{
				__result = m_handler.invoke(_NON_EXISTENT, null, m_context);
				__return = (bool)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual void _release()
		{
			object __result = null;

			try
			{
				// Like free, this discards the handler's result; the call has an effect only
				// through what the handler does with it.
				__result = m_handler.invoke(_RELEASE, null, m_context);
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return ;
		}

		public virtual Request _request(string p0)
		{
			object[] arguments = new object[] { p0 } ;
			object __result = null;
			Request __return;

			try
			{
				__result = m_handler.invoke(_REQUEST_J, arguments, m_context);
				__return = (Request)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		public virtual Object _set_policy_override(Policy[] p0, SetOverrideType p1)
		{
			object[] arguments = new object[] { p0, p1 } ;
			object __result = null;
			Object __return;

			try
			{
				__result = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, arguments, m_context);
				__return = (Object)__result;
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return __return;
		}

		/// <summary>
		/// Resolved against LogonOperations in the static constructor, unlike the other
		/// parameterless members, which belong to the CORBA Object interface.
		/// </summary>
		public virtual void free()
		{
			object __result = null;

			try
			{
				__result = m_handler.invoke(FREE, null, m_context);
			}
			catch(System.Exception ex)
			{
				throw (System.SystemException)ex;
			}

			return ;
		}


		/// <summary>
		/// Runs once, before the first instance is created or any static field is read. Every
		/// MethodInfo below is therefore set before any proxy method can pass it to the handler.
		/// Overloads are told apart by their Type arrays; members without parameters pass null.
		/// </summary>
		static _LogonExProxy()
		{
			CONTINUE_LOGON_BJCC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonOperations), "ContinueLogon", new Type[]{typeof(byte[]),typeof(string),typeof(SeqPropertyHolder),typeof(SeqOctetHolder)});
			GET_PARAMS_JC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonOperations), "GetParams", new Type[]{typeof(string),typeof(SeqPropertyHolder)});
			LOGON_WITH_TOKEN_BC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonOperations), "LogonWithToken", new Type[]{typeof(byte[]),typeof(SeqPropertyHolder)});
			LOGON_WITH_TOKEN_EX_JC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonExOperations), "LogonWithTokenEx", new Type[]{typeof(string),typeof(SeqPropertyHolder)});
			USER_LOGON_BJCC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonOperations), "UserLogon", new Type[]{typeof(byte[]),typeof(string),typeof(SeqPropertyHolder),typeof(SeqOctetHolder)});
			_CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[]{typeof(Context),typeof(string),typeof(NVList),typeof(NamedValue),typeof(ExceptionList),typeof(ContextList)});
			_CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[]{typeof(Context),typeof(string),typeof(NVList),typeof(NamedValue)});
			_DUPLICATE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
			_GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
			_GET_INTERFACE_DEF = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
			// Type.GetType("System.Int32") yields the same Type as typeof(int), matching the int
			// parameter of _get_policy and, on the next line, _hash.
			_GET_POLICY_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new Type[]{Type.GetType("System.Int32")});
			_HASH_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new Type[]{Type.GetType("System.Int32")});
			_IS_A_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new Type[]{typeof(string)});
			_IS_EQUIVALENT_C = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new Type[]{typeof(Object)});
			_NON_EXISTENT = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
			_RELEASE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
			_REQUEST_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new Type[]{typeof(string)});
			_SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new Type[]{typeof(Policy[]),typeof(SetOverrideType)});
			FREE = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.LogonOperations), "free", null);
		}

		/// <summary>
		/// Each is set once in the static constructor and shared by every instance. Being readonly,
		/// none can be reassigned after that constructor finishes.
		/// </summary>
		private static readonly MethodInfo CONTINUE_LOGON_BJCC;
		private static readonly MethodInfo GET_PARAMS_JC;
		private static readonly MethodInfo LOGON_WITH_TOKEN_BC;
		private static readonly MethodInfo LOGON_WITH_TOKEN_EX_JC;
		private static readonly MethodInfo USER_LOGON_BJCC;
		private static readonly MethodInfo _CREATE_REQUEST_CJCCCC;
		private static readonly MethodInfo _CREATE_REQUEST_CJCC;
		private static readonly MethodInfo _DUPLICATE;
		private static readonly MethodInfo _GET_DOMAIN_MANAGERS;
		private static readonly MethodInfo _GET_INTERFACE_DEF;
		private static readonly MethodInfo _GET_POLICY_I;
		private static readonly MethodInfo _HASH_I;
		private static readonly MethodInfo _IS_A_J;
		private static readonly MethodInfo _IS_EQUIVALENT_C;
		private static readonly MethodInfo _NON_EXISTENT;
		private static readonly MethodInfo _RELEASE;
		private static readonly MethodInfo _REQUEST_J;
		private static readonly MethodInfo _SET_POLICY_OVERRIDE_CC;
		private static readonly MethodInfo FREE;

		/// <summary>
		/// Receives every call made on this proxy. It is set only by the constructors and used
		/// without a null check.
		/// </summary>
		private IProxyHandler m_handler;
		/// <summary>
		/// Backing field for Context, read by every method on each call.
		/// </summary>
		private IDictionary m_context;
	}

}
