/*
 * Two proxy classes implement a blocking document connection interface and its repository
 * interface, plus the CORBA Object operations, by turning every call into one generic
 * m_handler.invoke call. Each method packs its arguments into an object array, or passes null when
 * it has none. It picks a static MethodInfo resolved once through ProxyHelper.method and hands
 * both, with the proxy's current context dictionary, to the handler. The object result is cast
 * back to the declared return type, and void methods discard it, so their outputs can only travel
 * in holder arguments. Exceptions are rethrown as SystemException, except oca_abuse from post and
 * getBlockingDocumentConnection, which passes through unchanged.
 */
using System;

using BusinessObjects.Enterprise.OcaFramework;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.Ras21
{
  /// <summary>
  /// Proxy for a blocking document connection; its only state is the handler and the context
  /// dictionary, and every method forwards to the handler with that context.
  /// </summary>
  internal class _BlockingDocumentConnectionProxy : BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
  {
    /// <summary>
    /// Starts with the shared NO_CONTEXT value, so calls carry that dictionary until Context is
    /// assigned or the two-argument constructor is used instead.
    /// </summary>
    internal _BlockingDocumentConnectionProxy( BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler )
    {
      m_handler = handler;
      m_context = IProxyHandler_Fields.NO_CONTEXT;
    }

    /// <summary>
    /// Each method reads m_context when it calls the handler rather than capturing it at
    /// construction, so assigning a new dictionary here changes the context sent with every later
    /// call on this proxy.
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

    /// <summary>
    /// Stores the given dictionary as is, with no check, so a null context is kept and forwarded to
    /// the handler on each call.
    /// </summary>
    internal _BlockingDocumentConnectionProxy(IProxyHandler handler, System.Collections.IDictionary context)
    {
      m_handler = handler;
      m_context = context;
    }

    #region BlockingDocumentConnectionOperations Members


    /// <summary>
    /// Six-argument overload; the array holds the arguments in declaration order, the same order as
    /// the type list in _CREATE_REQUEST_CJCCCC.
    /// </summary>
    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context param0,string param1,BusinessObjects.ThirdParty.OMG.CORBA.NVList param2,BusinessObjects.ThirdParty.OMG.CORBA.NamedValue param3,BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList param4,BusinessObjects.ThirdParty.OMG.CORBA.ContextList param5)
    {
      object[] objArray = new object[]{param0,param1,param2,param3,param4,param5 };
      try
      {
        System.Object tempObject;
        // The static MethodInfo tells the handler which operation is meant, since the argument
        // array alone carries no method identity.
        tempObject = m_handler.invoke(_CREATE_REQUEST_CJCCCC, objArray, m_context);
        // A reference cast: a null result comes back as null, while an object of another type
        // makes the cast throw InvalidCastException, which the catch below then rethrows.
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
		// Rethrows the caught exception object itself, cast to SystemException, so both handler
		// failures and failures of the result cast above leave through this path.
		throw (System.SystemException) ex;
        
      }
    }

    /// <summary>
    /// Resolved once when the class is initialised and shared by all instances; it names the method
    /// on the CORBA Object interface, and the exact parameter type list is what tells the two
    /// _create_request overloads apart.
    /// </summary>
    private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_create_request", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context),typeof(System.String),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue),typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList) });

    /// <summary>
    /// Four-argument overload; it differs from the six-argument one only in the shorter array and
    /// in using _CREATE_REQUEST_CJCC.
    /// </summary>
    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context param0,string param1,BusinessObjects.ThirdParty.OMG.CORBA.NVList param2,BusinessObjects.ThirdParty.OMG.CORBA.NamedValue param3)
    {
      object[] objArray = new object[]{param0,param1,param2,param3 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_CREATE_REQUEST_CJCC, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_create_request", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context),typeof(System.String),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue) });

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
    {
      try
      {
        System.Object tempObject;
        // Parameterless calls pass null rather than an empty array, as every other argument-free
        // method in these proxies does.
        tempObject = m_handler.invoke(_DUPLICATE, null, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// A null type list stands for a method with no parameters in this lookup.
    /// </summary>
    private static readonly System.Reflection.MethodInfo _DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_duplicate", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
        // The result must already be a DomainManager array; an array cast does not convert element
        // by element, so an object[] whose items happen to be DomainManager instances would fail
        // here.
        return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[]) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_domain_managers", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
        // Returns a CORBA Object reference; a null result passes through the cast as null.
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_interface_def", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(System.Int32 param0)
    {
      // The int is boxed into the array, so the handler receives it as an object.
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_POLICY_I, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Policy) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// Type.GetType with the full name resolves to the same type as typeof(int), so this lookup
    /// matches _get_policy(int).
    /// </summary>
    private static readonly System.Reflection.MethodInfo _GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_policy", 
        new System.Type[] {System.Type.GetType("System.Int32")});

    public virtual System.Int32 _hash(System.Int32 param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_HASH_I, objArray, m_context);
        // Unboxing: a boxed Int32 comes back as its value, while a null result throws
        // NullReferenceException and a boxed value of another numeric type, such as a long, throws
        // InvalidCastException; both go through the catch.
        return (System.Int32) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_hash", 
        new System.Type[] {System.Type.GetType("System.Int32")});

    public virtual System.Boolean _is_a(System.String param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_IS_A_J, objArray, m_context);
        // Same unboxing rule as _hash: only a boxed Boolean result succeeds.
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_is_a", 
        new System.Type[] {typeof(System.String)});

    public virtual System.Boolean _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_IS_EQUIVALENT_C, objArray, m_context);
        // A null or non-Boolean result from the handler makes this unboxing throw, so no false is
        // returned in that case.
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_is_equivalent", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});

    public virtual System.Boolean _non_existent()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_NON_EXISTENT, null, m_context);
        // Unboxing rule as in _is_a; a boxed true or false is required.
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_non_existent", 
        null);

    public virtual void _release()
    {
      try
      {
        System.Object tempObject;
        // The handler's return value is ignored; the method only needs the call to complete
        // without throwing.
        tempObject = m_handler.invoke(_RELEASE, null, m_context);
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_release", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(System.String param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        // The string is passed as the single array slot; a null string is forwarded as null.
        tempObject = m_handler.invoke(_REQUEST_J, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_request", 
        new System.Type[] {typeof(System.String)});

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] param0,BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType param1)
    {
      // The policy array travels as one slot and the override type as a second, so the array is
      // not expanded into separate arguments.
      object[] objArray = new object[]{param0,param1 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_set_policy_override", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]),typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType) });

    public virtual void free()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(FREE, null, m_context);
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// Resolved against the document connection operations interface rather than CORBA Object, so
    /// the handler receives a MethodInfo declared on that interface.
    /// </summary>
    private static readonly System.Reflection.MethodInfo FREE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionOperations), 
      "free", 
        null);

    /// <summary>
    /// Takes two strings and a byte array as input plus three holder objects. The invoke result is
    /// discarded, so whatever post produces can reach the caller only through param3, param4 and
    /// param5, following CORBA's holder convention for out parameters.
    /// </summary>
    public virtual void post(System.String param0,System.String param1,System.Byte[] param2,BusinessObjects.ThirdParty.OMG.CORBA.StringHolder param3,BusinessObjects.ThirdParty.OMG.CORBA.StringHolder param4,BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder param5)
    {
      object[] objArray = new object[]{param0,param1,param2,param3,param4,param5 };
      try
      {
        System.Object tempObject;
        // The holders go into the array as references, so any value the handler stores in them is
        // visible to the caller after the call.
        tempObject = m_handler.invoke(POST_JJBCCC, objArray, m_context);
      }
      catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
      {
          // oca_abuse is caught first and rethrown with its own type intact; the general catch
          // below must stay after it, because C# rejects a catch clause that an earlier, broader
          // clause already covers.
          throw ex;
      }
      catch (System.Exception ex)
      {
        // Every other exception takes the same SystemException rethrow as the parameterless
        // methods.
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// The parameter type list must stay in step with post's signature, including the holder types,
    /// or the lookup would name a different or missing method.
    /// </summary>
    private static readonly System.Reflection.MethodInfo POST_JJBCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionOperations), 
      "post", 
        new System.Type[] {typeof(System.String),typeof(System.String),typeof(System.Byte[]),typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder),typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder),typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder) });

    #endregion
    /// <summary>
    /// Set only in the constructors; a null handler makes each call throw NullReferenceException
    /// inside the try, which is then rethrown through the SystemException cast.
    /// </summary>
    private BusinessObjects.Enterprise.OcaFramework.IProxyHandler m_handler;
    /// <summary>
    /// Context dictionary passed with each invoke and replaceable through the Context property.
    /// </summary>
    private System.Collections.IDictionary m_context;
  }  // end of _BlockingDocumentConnectionProxy

  /// <summary>
  /// Same forwarding pattern as _BlockingDocumentConnectionProxy, for the repository interface; it
  /// declares its own static MethodInfo fields, so the two classes share no state.
  /// </summary>
  internal class _BlockingDocumentConnectionRepositoryProxy : BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionRepositoryOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
  {
    /// <summary>
    /// Defaults to NO_CONTEXT, as in the connection proxy.
    /// </summary>
    internal _BlockingDocumentConnectionRepositoryProxy( BusinessObjects.Enterprise.OcaFramework.IProxyHandler handler )
    {
      m_handler = handler;
      m_context = IProxyHandler_Fields.NO_CONTEXT;
    }

    /// <summary>
    /// Assigning here affects every later call on this repository proxy, not calls on connection
    /// proxies it hands out.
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

    /// <summary>
    /// Keeps the supplied dictionary unchecked, null included.
    /// </summary>
    internal _BlockingDocumentConnectionRepositoryProxy(IProxyHandler handler, System.Collections.IDictionary context)
    {
      m_handler = handler;
      m_context = context;
    }

    #region BlockingDocumentConnectionRepositoryOperations Members


    /// <summary>
    /// Array order matches the type list in this class's _CREATE_REQUEST_CJCCCC.
    /// </summary>
    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context param0,string param1,BusinessObjects.ThirdParty.OMG.CORBA.NVList param2,BusinessObjects.ThirdParty.OMG.CORBA.NamedValue param3,BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList param4,BusinessObjects.ThirdParty.OMG.CORBA.ContextList param5)
    {
      object[] objArray = new object[]{param0,param1,param2,param3,param4,param5 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_CREATE_REQUEST_CJCCCC, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// Declared on CORBA Object, like the connection proxy's field of the same name, but held
    /// separately by this class.
    /// </summary>
    private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_create_request", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context),typeof(System.String),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue),typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList) });

    /// <summary>
    /// Shorter overload selected through the four-type MethodInfo below.
    /// </summary>
    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context param0,string param1,BusinessObjects.ThirdParty.OMG.CORBA.NVList param2,BusinessObjects.ThirdParty.OMG.CORBA.NamedValue param3)
    {
      object[] objArray = new object[]{param0,param1,param2,param3 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_CREATE_REQUEST_CJCC, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_create_request", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context),typeof(System.String),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList),typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue) });

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
    {
      try
      {
        System.Object tempObject;
        // Null argument array, as for all parameterless calls here.
        tempObject = m_handler.invoke(_DUPLICATE, null, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_duplicate", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
        // Requires the result to already be a DomainManager array, as in the connection proxy.
        return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[]) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_domain_managers", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_interface_def", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(System.Int32 param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_GET_POLICY_I, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Policy) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_get_policy", 
        new System.Type[] {System.Type.GetType("System.Int32")});

    public virtual System.Int32 _hash(System.Int32 param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_HASH_I, objArray, m_context);
        // A null or non-Int32 result makes the unboxing throw before any value is returned.
        return (System.Int32) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_hash", 
        new System.Type[] {System.Type.GetType("System.Int32")});

    public virtual System.Boolean _is_a(System.String param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_IS_A_J, objArray, m_context);
        // Only a boxed Boolean result unboxes; a null result throws NullReferenceException.
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_is_a", 
        new System.Type[] {typeof(System.String)});

    public virtual System.Boolean _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_IS_EQUIVALENT_C, objArray, m_context);
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_is_equivalent", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});

    public virtual System.Boolean _non_existent()
    {
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_NON_EXISTENT, null, m_context);
        return (System.Boolean) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_non_existent", 
        null);

    public virtual void _release()
    {
      try
      {
        System.Object tempObject;
        // Return value ignored; only completion matters.
        tempObject = m_handler.invoke(_RELEASE, null, m_context);
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_release", 
        null);

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(System.String param0)
    {
      object[] objArray = new object[]{param0 };
      try
      {
        System.Object tempObject;
        tempObject = m_handler.invoke(_REQUEST_J, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Request) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_request", 
        new System.Type[] {typeof(System.String)});

    public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] param0,BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType param1)
    {
      object[] objArray = new object[]{param0,param1 };
      try
      {
        System.Object tempObject;
        // Returns whatever Object the handler gives back; a null result passes through as null.
        tempObject = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, objArray, m_context);
        return (BusinessObjects.ThirdParty.OMG.CORBA.Object) tempObject;
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    private static readonly System.Reflection.MethodInfo _SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), 
      "_set_policy_override", 
        new System.Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]),typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType) });

    public virtual void free()
    {
      try
      {
        System.Object tempObject;
        // No arguments and no result; any failure surfaces only as an exception.
        tempObject = m_handler.invoke(FREE, null, m_context);
      }
      catch (System.Exception ex)
      {
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// Declared on the repository operations interface, so it is a different MethodInfo from the
    /// connection proxy's FREE.
    /// </summary>
    private static readonly System.Reflection.MethodInfo FREE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionRepositoryOperations), 
      "free", 
        null);

    /// <summary>
    /// The only result channel is the BlockingDocumentConnectionHolder in param2, because the
    /// invoke result is discarded; the caller reads the holder after the call returns.
    /// </summary>
    public virtual void getBlockingDocumentConnection(System.String param0,System.Byte[] param1,BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionHolder param2)
    {
      object[] objArray = new object[]{param0,param1,param2 };
      try
      {
        System.Object tempObject;
        // The holder goes into the array by reference, so a value the handler sets in it is seen
        // by the caller.
        tempObject = m_handler.invoke(GET_BLOCKING_DOCUMENT_CONNECTION_JBC, objArray, m_context);
      }
      catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
      {
          // oca_abuse passes out unchanged and must stay ahead of the general catch clause.
          throw ex;
      }
      catch (System.Exception ex)
      {
        // Other failures are rethrown cast to SystemException.
        throw (System.SystemException) ex;
      }
    }

    /// <summary>
    /// The three parameter types must match getBlockingDocumentConnection exactly for
    /// ProxyHelper.method to name this operation.
    /// </summary>
    private static readonly System.Reflection.MethodInfo GET_BLOCKING_DOCUMENT_CONNECTION_JBC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionRepositoryOperations), 
      "getBlockingDocumentConnection", 
        new System.Type[] {typeof(System.String),typeof(System.Byte[]),typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.BlockingDocumentConnectionHolder) });

    #endregion
    /// <summary>
    /// Used by every forwarded call; set only in the constructors.
    /// </summary>
    private BusinessObjects.Enterprise.OcaFramework.IProxyHandler m_handler;
    /// <summary>
    /// Current context for all calls, changed only by the constructors and the Context setter.
    /// </summary>
    private System.Collections.IDictionary m_context;
  }  // end of _BlockingDocumentConnectionRepositoryProxy
}  // end of package BusinessObjects.Enterprise.Ras21
