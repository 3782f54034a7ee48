/*
 * Forwards each call on this proxy to an IProxyHandler, which is handed a MethodInfo naming the
 * operation, the call's arguments boxed into an object array (or null when there are none), and
 * the current context dictionary. The static constructor resolves every MethodInfo once, by
 * declaring type, method name and parameter types, and each instance method picks the matching
 * static field. The handler's object result is cast back to the declared return type. The plugin
 * methods let oca_abuse through unchanged, and every other exception is cast to SystemException
 * before being rethrown.
 */
using System;
using System.Collections;
using System.Reflection;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.ThirdParty.OMG.CORBA;
using PluginDistributionPackage = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;

namespace BusinessObjects.Enterprise.Plugin.Internal
{
	//
	// .NET proxy for interface PluginDistributionOperations
	//
	//    internal.
	//
	internal class _PluginDistributionProxy : PluginDistributionOperations, global::BusinessObjects.ThirdParty.OMG.CORBA.Object, global::BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		//
		// Constructors.
		//

		internal _PluginDistributionProxy(IProxyHandler handler)
		{
			// The handler receives every call, so a proxy built here forwards all of them to this
			// one object for its lifetime.
			m_handler = handler;
			// When no dictionary is supplied, the NO_CONTEXT value from IProxyHandler_Fields is
			// what reaches the handler on each call until the Context property replaces it.
			m_context = IProxyHandler_Fields.NO_CONTEXT;
		}

		/// <summary>
		/// Stores the given dictionary as is; it is passed on every call, and the constructor does
		/// no null check.
		/// </summary>
		internal _PluginDistributionProxy(IProxyHandler handler, IDictionary context)
		{
			m_handler = handler;
			m_context = context;
		}

		//
		// Implementation of interface PluginDistributionOperations
		//

		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3, ExceptionList p4, ContextList p5)
		{
			// Argument slots follow the parameter order of the MethodInfo resolved for this
			// overload, so slot 0 is p0 through slot 5 for p5; reordering them would hand the
			// handler mismatched arguments.
			object[] __target__params = new object[6];
			__target__params[0] = p0;
			__target__params[1] = p1;
			__target__params[2] = p2;
			__target__params[3] = p3;
			__target__params[4] = p4;
			__target__params[5] = p5;
			try
			{
				// The six-parameter overload uses its own MethodInfo, so the handler can tell it
				// apart from the four-parameter _create_request below.
				object returnValue = m_handler.invoke(_CREATE_REQUEST_CJCCCC, __target__params, m_context);
				return (Request)returnValue;
			}
			catch (System.Exception e)
			{
				// Casting to SystemException only succeeds for exceptions derived from it; any
				// other exception type makes the cast itself throw InvalidCastException instead.
				throw (System.SystemException) e;
			}
		}
		
		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3)
		{
			// Same layout as the six-argument overload, minus the exception and context lists.
			object[] __target__params = new object[4];
			__target__params[0] = p0;
			__target__params[1] = p1;
			__target__params[2] = p2;
			__target__params[3] = p3;
			try
			{
				object returnValue = m_handler.invoke(_CREATE_REQUEST_CJCC, __target__params, m_context);
				return (Request)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual global::BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
		{
			try
			{
				// Parameterless operations pass null rather than an empty array as the argument
				// list.
				object returnValue = m_handler.invoke(_DUPLICATE, null, m_context);
				return (global::BusinessObjects.ThirdParty.OMG.CORBA.Object)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual DomainManager[] _get_domain_managers()
		{
			try
			{
				object returnValue = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				// The handler must return a DomainManager array or null; any other object type
				// fails this cast.
				return (DomainManager[])returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual global::BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
		{
			try
			{
				object returnValue = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				return (global::BusinessObjects.ThirdParty.OMG.CORBA.Object)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual Policy _get_policy(int p0)
		{
			object[] __target__params = new object[1];
			// The int is boxed into the object array; the handler sees it as object, matching the
			// Int32 parameter type in the resolved MethodInfo.
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(_GET_POLICY_I, __target__params, m_context);
				return (Policy)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual int _hash(int p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(_HASH_I, __target__params, m_context);
				// Unboxing to int requires the handler to return a boxed int; a null result throws
				// NullReferenceException here.
				return (int)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual bool _is_a(string p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(_IS_A_J, __target__params, m_context);
				// Same unboxing rule as _hash: the handler must return a boxed bool, never null.
				return (bool)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual bool _is_equivalent(global::BusinessObjects.ThirdParty.OMG.CORBA.Object p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(_IS_EQUIVALENT_C, __target__params, m_context);
				return (bool)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual bool _non_existent()
		{
			try
			{
				object returnValue = m_handler.invoke(_NON_EXISTENT, null, m_context);
				return (bool)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual void _release()
		{
			try
			{
				// The result is ignored because the operation is void; only exceptions from the
				// handler matter.
				object returnValue = m_handler.invoke(_RELEASE, null, m_context);
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual Request _request(string p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(_REQUEST_J, __target__params, m_context);
				return (Request)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual global::BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(Policy[] p0, SetOverrideType p1)
		{
			// Slot 0 holds the Policy array and slot 1 the SetOverrideType, matching the parameter
			// order in _SET_POLICY_OVERRIDE_CC.
			object[] __target__params = new object[2];
			__target__params[0] = p0;
			__target__params[1] = p1;
			try
			{
				object returnValue = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, __target__params, m_context);
				return (global::BusinessObjects.ThirdParty.OMG.CORBA.Object)returnValue;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		/// <summary>
		/// Plugin operation addressed by a string argument; the listener object is passed to the
		/// handler alongside it.
		/// </summary>
		public virtual bool downloadPlugin(string p0, PluginListener p1)
		{
			object[] __target__params = new object[2];
			__target__params[0] = p0;
			__target__params[1] = p1;
			try
			{
				object returnValue = m_handler.invoke(DOWNLOAD_PLUGIN_JC, __target__params, m_context);
				return (bool)returnValue;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				// Caught ahead of the general handler so an oca_abuse reaches the caller as itself
				// instead of going through the SystemException cast.
				throw e;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		/// <summary>
		/// Counterpart of downloadPlugin that selects by a short value; the short is boxed,
		/// matching the Int16 type used when DOWNLOAD_PLUGIN_BY_TYPE_SC was resolved.
		/// </summary>
		public virtual bool downloadPluginByType(short p0, PluginListener p1)
		{
			object[] __target__params = new object[2];
			__target__params[0] = p0;
			__target__params[1] = p1;
			try
			{
				object returnValue = m_handler.invoke(DOWNLOAD_PLUGIN_BY_TYPE_SC, __target__params, m_context);
				return (bool)returnValue;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual void free()
		{
			try
			{
				// Like _release, free returns nothing, so the handler's result is dropped; unlike
				// the other plugin operations it has no oca_abuse clause.
				object returnValue = m_handler.invoke(FREE, null, m_context);
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual string getPluginInfo(string p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(GET_PLUGIN_INFO_J, __target__params, m_context);
				// A null return passes through as a null string, since reference casts accept
				// null.
				return (string)returnValue;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual string getPluginInfoByType(short p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				object returnValue = m_handler.invoke(GET_PLUGIN_INFO_BY_TYPE_S, __target__params, m_context);
				// Same result handling as getPluginInfo; only the key type differs.
				return (string)returnValue;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		public virtual string[] getPluginInfos(PluginDistributionPackage.plugin_category p0)
		{
			object[] __target__params = new object[1];
			__target__params[0] = p0;
			try
			{
				// The category value is boxed into the array; the handler must return a string
				// array or null.
				object returnValue = m_handler.invoke(GET_PLUGIN_INFOS_C, __target__params, m_context);
				return (string[])returnValue;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw (System.SystemException) e;
			}
		}
		
		//
		// End implementation of interface PluginDistributionOperations
		//

        #region Dot NET proxy helpers

		public virtual IDictionary Context
		{
			// Returns the dictionary sent with every forwarded call.
			get
			{
				return m_context;
			}
			// A new dictionary applies to calls made after the assignment; calls already inside
			// the handler keep whatever reference they were given.
			set
			{
				m_context = value;
			}
		}
        #endregion

		/// <summary>
		/// Set only by the constructors; every method dereferences it, so a null handler fails on
		/// the first call.
		/// </summary>
		private IProxyHandler m_handler;
		/// <summary>
		/// Read on every call and replaceable through the Context property.
		/// </summary>
		private IDictionary m_context;

		/// <summary>
		/// One MethodInfo per forwarded operation, shared by all instances and fixed once the
		/// static constructor has run.
		/// </summary>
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
		private static readonly MethodInfo DOWNLOAD_PLUGIN_JC;
		private static readonly MethodInfo DOWNLOAD_PLUGIN_BY_TYPE_SC;
		private static readonly MethodInfo FREE;
		private static readonly MethodInfo GET_PLUGIN_INFO_J;
		private static readonly MethodInfo GET_PLUGIN_INFO_BY_TYPE_S;
		private static readonly MethodInfo GET_PLUGIN_INFOS_C;

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so every
		/// field below is set before any method can forward a call.
		/// </summary>
		static _PluginDistributionProxy()
		{
			// The two _create_request overloads share a name, so the Type arrays are what tell
			// them apart: six parameter types here, four on the next line.
			_CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] { typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.ContextList) });
			_CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] { typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.NamedValue) });
			// A null parameter-type array is used for operations that take no arguments.
			_DUPLICATE = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
			_GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
			_GET_INTERFACE_DEF = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
			// Type.GetType("System.Int32") yields the same Type as typeof(int), matching the int
			// parameter of _get_policy.
			_GET_POLICY_I = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new Type[] { Type.GetType("System.Int32") });
			_HASH_I = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new Type[] { Type.GetType("System.Int32") });
			_IS_A_J = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new Type[] { typeof(string) });
			_IS_EQUIVALENT_C = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new Type[] { typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object) });
			_NON_EXISTENT = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
			_RELEASE = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
			_REQUEST_J = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new Type[] { typeof(string) });
			_SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new Type[] { typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(global::BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType) });
			// The plugin operations are resolved on PluginDistributionOperations, whereas the
			// operations above are resolved on the CORBA Object type.
			DOWNLOAD_PLUGIN_JC = ProxyHelper.method(typeof(PluginDistributionOperations), "downloadPlugin", new Type[] { typeof(string), typeof(PluginListener) });
			// System.Int16 is the short parameter of downloadPluginByType; a mismatch here would
			// resolve a different or absent method.
			DOWNLOAD_PLUGIN_BY_TYPE_SC = ProxyHelper.method(typeof(PluginDistributionOperations), "downloadPluginByType", new Type[] { Type.GetType("System.Int16"), typeof(PluginListener) });
			FREE = ProxyHelper.method(typeof(PluginDistributionOperations), "free", null);
			GET_PLUGIN_INFO_J = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfo", new Type[] { typeof(string) });
			GET_PLUGIN_INFO_BY_TYPE_S = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfoByType", new Type[] { Type.GetType("System.Int16") });
			// The parameter type is the plugin_category nested in PluginDistributionPackage,
			// brought in through the alias at the top of the file.
			GET_PLUGIN_INFOS_C = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfos", new Type[] { typeof(PluginDistributionPackage.plugin_category) });
		}
	}
}
