/*
 * Forwards calls on the plugin distribution interfaces and the CORBA object interface to an
 * IProxyHandler, running no operation logic itself. A static constructor resolves one MethodInfo
 * per supported operation. Each instance method then packs its arguments into an object array in
 * declaration order, hands that array, the matching MethodInfo and the current context dictionary
 * to the handler's invoke, and casts the returned object to its own return type. The handler and
 * context come from a constructor, and the context can be replaced later through the Context
 * property. Plugin operations let oca_abuse pass through unchanged, while other exceptions leave
 * through a cast to System.SystemException.
 */
using System;
using System.Collections;
using System.Reflection;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
using PluginDistributionPackage = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using PluginDistributionExPackage = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;

namespace BusinessObjects.Enterprise.Plugin.Internal {

/// <summary>
/// Implements three levels of plugin operations plus the CORBA Object members. The Ex level adds a
/// Platform argument in front of the base arguments, and the Ver level adds an int in front of
/// that, so downloadPluginVer(int, Platform, string, PluginListener) widens
/// downloadPluginEx(Platform, string, PluginListener), which widens downloadPlugin(string,
/// PluginListener).
/// </summary>
internal class _PluginDistributionVerProxy : PluginDistributionVerOperations, PluginDistributionEx, PluginDistributionExOperations, PluginDistribution, PluginDistributionOperations, Object, IDLEntity {

    /// <summary>
    /// These method descriptors are assigned once in the static constructor and shared by all
    /// instances; each call site passes one of them to the handler so it can tell which operation
    /// and overload was called.
    /// </summary>
    private static readonly MethodInfo _CREATE_REQUEST_CJCC;
    private static readonly MethodInfo _CREATE_REQUEST_CJCCCC;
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
    private static readonly MethodInfo DOWNLOAD_PLUGIN_BY_TYPE_EX_CSC;
    private static readonly MethodInfo DOWNLOAD_PLUGIN_BY_TYPE_VER_ICSC;
    private static readonly MethodInfo DOWNLOAD_PLUGIN_EX_CJC;
    private static readonly MethodInfo DOWNLOAD_PLUGIN_VER_ICJC;
    private static readonly MethodInfo FREE;
    private static readonly MethodInfo GET_PLUGIN_INFO_J;
    private static readonly MethodInfo GET_PLUGIN_INFO_BY_TYPE_S;
    private static readonly MethodInfo GET_PLUGIN_INFO_BY_TYPE_EX_CS;
    private static readonly MethodInfo GET_PLUGIN_INFO_BY_TYPE_VER_ICS;
    private static readonly MethodInfo GET_PLUGIN_INFO_EX_CJ;
    private static readonly MethodInfo GET_PLUGIN_INFO_VER_ICJ;
    private static readonly MethodInfo GET_PLUGIN_INFOS_C;
    private static readonly MethodInfo GET_PLUGIN_INFOS_EX_CC;
    private static readonly MethodInfo GET_PLUGIN_INFOS_VER_ICC;
    /// <summary>
    /// Target of every call; no method checks it for null, so a proxy built with a null handler
    /// fails on its first call.
    /// </summary>
    private IProxyHandler m_handler;
    /// <summary>
    /// Sent along with each invoke call; whatever value is current at call time is the one the
    /// handler receives.
    /// </summary>
    private IDictionary m_context;

    /// <summary>
    /// Replacing the dictionary here changes the context for every later call on this proxy,
    /// including calls made by other code holding the same instance.
    /// </summary>
    public virtual System.Collections.IDictionary Context {
        get {
            return m_context;
        } set {
            m_context = value;
        }
    }

    /// <summary>
    /// Each lookup names the declaring interface, the member name and the parameter types, so
    /// overloads with the same name resolve to different descriptors; a null type array is passed
    /// for members that take no arguments.
    /// </summary>
    static _PluginDistributionVerProxy() {
        // The two _create_request overloads share a name and differ only in their parameter lists,
        // four types here and six on the next line, which is why they need separate descriptors.
        _CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(String), typeof(NVList), typeof(NamedValue)});
        _CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(String), typeof(NVList), typeof(NamedValue), typeof(ExceptionList), typeof(ContextList)});
        _DUPLICATE = ProxyHelper.method(typeof(Object), "_duplicate", null);
        _GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(Object), "_get_domain_managers", null);
        _GET_INTERFACE_DEF = ProxyHelper.method(typeof(Object), "_get_interface_def", null);
        // Type.GetType("System.Int32") yields the same type as typeof(int), so this matches the
        // int parameter of _get_policy; the Int16 lookups below likewise match short parameters.
        _GET_POLICY_I = ProxyHelper.method(typeof(Object), "_get_policy", new Type[] {Type.GetType("System.Int32")});
        _HASH_I = ProxyHelper.method(typeof(Object), "_hash", new Type[] {Type.GetType("System.Int32")});
        _IS_A_J = ProxyHelper.method(typeof(Object), "_is_a", new Type[] {typeof(String)});
        _IS_EQUIVALENT_C = ProxyHelper.method(typeof(Object), "_is_equivalent", new Type[] {typeof(Object)});
        _NON_EXISTENT = ProxyHelper.method(typeof(Object), "_non_existent", null);
        _RELEASE = ProxyHelper.method(typeof(Object), "_release", null);
        _REQUEST_J = ProxyHelper.method(typeof(Object), "_request", new Type[] {typeof(String)});
        _SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(Object), "_set_policy_override", new Type[] {typeof(Policy[]), typeof(SetOverrideType)});
        // The parameter types listed here have to match the order in which downloadPlugin builds
        // its argument array, string first and listener second.
        DOWNLOAD_PLUGIN_JC = ProxyHelper.method(typeof(PluginDistributionOperations), "downloadPlugin", new Type[] {typeof(string), typeof(PluginListener)});
        DOWNLOAD_PLUGIN_BY_TYPE_SC = ProxyHelper.method(typeof(PluginDistributionOperations), "downloadPluginByType", new Type[] {Type.GetType("System.Int16"), typeof(PluginListener)});
        // Ex-level descriptors are looked up on PluginDistributionExOperations, where the Platform
        // parameter comes first.
        DOWNLOAD_PLUGIN_BY_TYPE_EX_CSC = ProxyHelper.method(typeof(PluginDistributionExOperations), "downloadPluginByTypeEx", new Type[] {typeof(PluginDistributionExPackage.Platform), Type.GetType("System.Int16"), typeof(PluginListener)});
        // Ver-level descriptors are looked up on PluginDistributionVerOperations with an int ahead
        // of the Platform, matching the argument order in downloadPluginByTypeVer.
        DOWNLOAD_PLUGIN_BY_TYPE_VER_ICSC = ProxyHelper.method(typeof(PluginDistributionVerOperations), "downloadPluginByTypeVer", new Type[] {Type.GetType("System.Int32"), typeof(PluginDistributionExPackage.Platform), Type.GetType("System.Int16"), typeof(PluginListener)});
        DOWNLOAD_PLUGIN_EX_CJC = ProxyHelper.method(typeof(PluginDistributionExOperations), "downloadPluginEx", new Type[] {typeof(PluginDistributionExPackage.Platform), typeof(string), typeof(PluginListener)});
        DOWNLOAD_PLUGIN_VER_ICJC = ProxyHelper.method(typeof(PluginDistributionVerOperations), "downloadPluginVer", new Type[] {Type.GetType("System.Int32"), typeof(PluginDistributionExPackage.Platform), typeof(string), typeof(PluginListener)});
        FREE = ProxyHelper.method(typeof(PluginDistributionOperations), "free", null);
        GET_PLUGIN_INFO_J = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfo", new Type[] {typeof(string)});
        GET_PLUGIN_INFO_BY_TYPE_S = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfoByType", new Type[] {Type.GetType("System.Int16")});
        GET_PLUGIN_INFO_BY_TYPE_EX_CS = ProxyHelper.method(typeof(PluginDistributionExOperations), "getPluginInfoByTypeEx", new Type[] {typeof(PluginDistributionExPackage.Platform), Type.GetType("System.Int16")});
        GET_PLUGIN_INFO_BY_TYPE_VER_ICS = ProxyHelper.method(typeof(PluginDistributionVerOperations), "getPluginInfoByTypeVer", new Type[] {Type.GetType("System.Int32"), typeof(PluginDistributionExPackage.Platform), Type.GetType("System.Int16")});
        GET_PLUGIN_INFO_EX_CJ = ProxyHelper.method(typeof(PluginDistributionExOperations), "getPluginInfoEx", new Type[] {typeof(PluginDistributionExPackage.Platform), typeof(string)});
        GET_PLUGIN_INFO_VER_ICJ = ProxyHelper.method(typeof(PluginDistributionVerOperations), "getPluginInfoVer", new Type[] {Type.GetType("System.Int32"), typeof(PluginDistributionExPackage.Platform), typeof(string)});
        GET_PLUGIN_INFOS_C = ProxyHelper.method(typeof(PluginDistributionOperations), "getPluginInfos", new Type[] {typeof(PluginDistributionPackage.plugin_category)});
        GET_PLUGIN_INFOS_EX_CC = ProxyHelper.method(typeof(PluginDistributionExOperations), "getPluginInfosEx", new Type[] {typeof(PluginDistributionExPackage.Platform), typeof(PluginDistributionPackage.plugin_category)});
        GET_PLUGIN_INFOS_VER_ICC = ProxyHelper.method(typeof(PluginDistributionVerOperations), "getPluginInfosVer", new Type[] {Type.GetType("System.Int32"), typeof(PluginDistributionExPackage.Platform), typeof(PluginDistributionPackage.plugin_category)});
    }

    /// <summary>
    /// Starts the proxy with IProxyHandler_Fields.NO_CONTEXT as its context; the Context property
    /// can replace it later.
    /// </summary>
    internal _PluginDistributionVerProxy(IProxyHandler handler) {
        m_handler = handler;
        m_context = BusinessObjects.Enterprise.OcaFramework.IProxyHandler_Fields.NO_CONTEXT;
    }

    /// <summary>
    /// Stores the given dictionary as is, so a null here is what every later invoke call receives
    /// until Context is set.
    /// </summary>
    internal _PluginDistributionVerProxy(IProxyHandler handler, IDictionary context) {
        m_handler = handler;
        m_context = context;
    }

    /// <summary>
    /// Like every method below, this keeps no state of its own and returns whatever the handler
    /// produces for the matching descriptor.
    /// </summary>
    public virtual Request _create_request(Context p0, String p1, NVList p2, NamedValue p3) {
        // Array positions must follow the parameter order used when _CREATE_REQUEST_CJCC was
        // resolved, p0 through p3.
        object[] parameters = new object[] {p0, p1, p2, p3};
        
        try {
            // The cast on the next line is inside the try, so a handler result of the wrong type
            // raises InvalidCastException, which the catch clause then rethrows.
            object result = m_handler.invoke(_CREATE_REQUEST_CJCC, parameters, m_context);
            return (Request)result;
        } catch (System.Exception e) {
            // The caught exception is cast to System.SystemException before being thrown, so
            // callers receive it typed as a system exception.
            throw (System.SystemException)e;
        }
    }

    public virtual Request _create_request(Context p0, String p1, NVList p2, NamedValue p3, ExceptionList p4, ContextList p5) {
        object[] parameters = new object[] {p0, p1, p2, p3, p4, p5};
        
        try {
            object result = m_handler.invoke(_CREATE_REQUEST_CJCCCC, parameters, m_context);
            return (Request)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Argument-less members pass null instead of an empty array as the parameter list.
    /// </summary>
    public virtual Object _duplicate() {
        
        try {
            // The returned object reference is whatever the handler supplies; this proxy does not
            // wrap it or copy it.
            object result = m_handler.invoke(_DUPLICATE, null, m_context);
            return (Object)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual DomainManager[] _get_domain_managers() {
        
        try {
            object result = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
            return (DomainManager[])result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual Object _get_interface_def() {
        
        try {
            object result = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
            return (Object)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual Policy _get_policy(int p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(_GET_POLICY_I, parameters, m_context);
            return (Policy)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Despite having a hash-style name, the value comes from the handler, with p0 boxed into the
    /// argument array.
    /// </summary>
    public virtual int _hash(int p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(_HASH_I, parameters, m_context);
            // Unboxing a null result to int throws NullReferenceException, which is a
            // SystemException and leaves through the catch clause below.
            return (int)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual bool _is_a(String p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(_IS_A_J, parameters, m_context);
            return (bool)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual bool _is_equivalent(Object p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(_IS_EQUIVALENT_C, parameters, m_context);
            return (bool)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The bool comes from the handler; a null result would fail the unboxing cast and be rethrown
    /// through the catch clause.
    /// </summary>
    public virtual bool _non_existent() {
        
        try {
            object result = m_handler.invoke(_NON_EXISTENT, null, m_context);
            return (bool)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The handler's result is stored but never used; the call is made only for its effect on the
    /// handler's side.
    /// </summary>
    public virtual void _release() {
        
        try {
            // Nothing is returned, so any value the handler gives back is ignored.
            object result = m_handler.invoke(_RELEASE, null, m_context);
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual Request _request(String p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(_REQUEST_J, parameters, m_context);
            return (Request)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual Object _set_policy_override(Policy[] p0, SetOverrideType p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, parameters, m_context);
            return (Object)result;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The plugin operations add a catch for oca_abuse ahead of the general one, so that exception
    /// type reaches the caller without passing through the SystemException cast.
    /// </summary>
    public virtual bool downloadPlugin(string p0, PluginListener p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_JC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Selects by a short type code instead of by a string; p0 is boxed as Int16 to match the
    /// descriptor's parameter types.
    /// </summary>
    public virtual bool downloadPluginByType(short p0, PluginListener p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_BY_TYPE_SC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The Ex form of downloadPluginByType, with the Platform placed first in both the signature
    /// and the argument array.
    /// </summary>
    public virtual bool downloadPluginByTypeEx(PluginDistributionExPackage.Platform p0, short p1, PluginListener p2) {
        object[] parameters = new object[] {p0, p1, p2};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_BY_TYPE_EX_CSC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The Ver form puts the int ahead of the Platform; all four values go to the handler in that
    /// order.
    /// </summary>
    public virtual bool downloadPluginByTypeVer(int p0, PluginDistributionExPackage.Platform p1, short p2, PluginListener p3) {
        // Keeping this order aligned with the type list used for DOWNLOAD_PLUGIN_BY_TYPE_VER_ICSC
        // matters, because the handler receives the array positionally.
        object[] parameters = new object[] {p0, p1, p2, p3};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_BY_TYPE_VER_ICSC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Same call shape as downloadPlugin, with the Platform added as the first argument.
    /// </summary>
    public virtual bool downloadPluginEx(PluginDistributionExPackage.Platform p0, String p1, PluginListener p2) {
        object[] parameters = new object[] {p0, p1, p2};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_EX_CJC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Widest download variant: an int, then a Platform, then the string and the listener, in the
    /// order used when its descriptor was resolved.
    /// </summary>
    public virtual bool downloadPluginVer(int p0, PluginDistributionExPackage.Platform p1, String p2, PluginListener p3) {
        object[] parameters = new object[] {p0, p1, p2, p3};
        
        try {
            object result = m_handler.invoke(DOWNLOAD_PLUGIN_VER_ICJC, parameters, m_context);
            return (bool)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Unlike the other PluginDistributionOperations members, this one has no oca_abuse clause, so
    /// every failure leaves through the SystemException cast.
    /// </summary>
    public virtual void free() {
        
        try {
            object result = m_handler.invoke(FREE, null, m_context);
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Returns the handler's result as a string; a null result stays null here because a reference
    /// cast of null succeeds.
    /// </summary>
    public virtual string getPluginInfo(string p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_J, parameters, m_context);
            // If the handler returns something other than a string, the cast throws
            // InvalidCastException, which the catch clause rethrows.
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual string getPluginInfoByType(short p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_BY_TYPE_S, parameters, m_context);
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual string getPluginInfoByTypeEx(PluginDistributionExPackage.Platform p0, short p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_BY_TYPE_EX_CS, parameters, m_context);
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual string getPluginInfoByTypeVer(int p0, PluginDistributionExPackage.Platform p1, short p2) {
        object[] parameters = new object[] {p0, p1, p2};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_BY_TYPE_VER_ICS, parameters, m_context);
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual string getPluginInfoEx(PluginDistributionExPackage.Platform p0, String p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_EX_CJ, parameters, m_context);
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual string getPluginInfoVer(int p0, PluginDistributionExPackage.Platform p1, String p2) {
        object[] parameters = new object[] {p0, p1, p2};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFO_VER_ICJ, parameters, m_context);
            return (string)result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// The array comes back from the handler as is, so callers get null if the handler returns
    /// null, and no copy is made.
    /// </summary>
    public virtual String[] getPluginInfos(PluginDistributionPackage.plugin_category p0) {
        object[] parameters = new object[] {p0};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFOS_C, parameters, m_context);
            // The cast only succeeds if the runtime object is a String array; anything else is
            // rethrown through the SystemException cast.
            return (String[])result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    public virtual String[] getPluginInfosEx(PluginDistributionExPackage.Platform p0, PluginDistributionPackage.plugin_category p1) {
        object[] parameters = new object[] {p0, p1};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFOS_EX_CC, parameters, m_context);
            return (String[])result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }

    /// <summary>
    /// Ver form of getPluginInfos, adding the int and the Platform ahead of the category, the same
    /// pattern the other Ver methods use.
    /// </summary>
    public virtual String[] getPluginInfosVer(int p0, PluginDistributionExPackage.Platform p1, PluginDistributionPackage.plugin_category p2) {
        object[] parameters = new object[] {p0, p1, p2};
        
        try {
            object result = m_handler.invoke(GET_PLUGIN_INFOS_VER_ICC, parameters, m_context);
            // As with the other plugin operations, an oca_abuse raised here is rethrown unchanged
            // by the next clause, while the final clause handles every other failure.
            return (String[])result;
        } catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e) {
        throw e;
        } catch (System.Exception e) {
            throw (System.SystemException)e;
        }
    }
}

}
