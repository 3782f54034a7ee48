namespace BusinessObjects.Enterprise.Infostore.Internal {
  using System;
  using System.Reflection;
  using BusinessObjects.Enterprise.OcaFramework;
  using BusinessObjects.Enterprise.OcaFramework.Oca;
  using BusinessObjects.ThirdParty.OMG.CORBA;
  using BusinessObjects.ThirdParty.OMG.CORBA.portable;
  using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
  using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;

  /// <summary>
  /// Only the two instance fields take part in runtime serialization; the static MethodInfo fields
  /// do not. A serialized copy therefore needs the handler and context objects to be serializable
  /// too.
  /// </summary>
  [Serializable]
  internal class _InfoStoreEx3Proxy :
      InfoStoreEx3Operations, InfoStoreEx2, InfoStoreEx2Operations, InfoStoreEx, InfoStoreExOperations, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStore, InfoStoreOperations, Object, IDLEntity {
    /// <summary>
    /// Method descriptors are built once by the static initializers, each from an interface type,
    /// an operation name and a parameter type array. The two _create_request overloads get separate
    /// entries this way, and a null type array stands for an operation with no parameters. Every
    /// proxy call hands one of these to the handler so it knows which operation to run.
    /// </summary>
    private static readonly MethodInfo _CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(string), typeof(NVList), typeof(NamedValue), typeof(ExceptionList), typeof(ContextList)});
    private static readonly MethodInfo _CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(string), typeof(NVList), typeof(NamedValue)});
    private static readonly MethodInfo _DUPLICATE = ProxyHelper.method(typeof(Object), "_duplicate", null);
    private static readonly MethodInfo _GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(Object), "_get_domain_managers", null);
    private static readonly MethodInfo _GET_INTERFACE_DEF = ProxyHelper.method(typeof(Object), "_get_interface_def", null);
    /// <summary>
    /// System.Type.GetType("System.Int32") yields the same type as typeof(int), so this matches the
    /// int parameter of _get_policy.
    /// </summary>
    private static readonly MethodInfo _GET_POLICY_I = ProxyHelper.method(typeof(Object), "_get_policy", new Type[] {System.Type.GetType("System.Int32")});
    private static readonly MethodInfo _HASH_I = ProxyHelper.method(typeof(Object), "_hash", new Type[] {System.Type.GetType("System.Int32")});
    private static readonly MethodInfo _IS_A_J = ProxyHelper.method(typeof(Object), "_is_a", new Type[] {typeof(string)});
    private static readonly MethodInfo _IS_EQUIVALENT_C = ProxyHelper.method(typeof(Object), "_is_equivalent", new Type[] {typeof(Object)});
    private static readonly MethodInfo _NON_EXISTENT = ProxyHelper.method(typeof(Object), "_non_existent", null);
    private static readonly MethodInfo _RELEASE = ProxyHelper.method(typeof(Object), "_release", null);
    private static readonly MethodInfo _REQUEST_J = ProxyHelper.method(typeof(Object), "_request", new Type[] {typeof(string)});
    private static readonly MethodInfo _SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(Object), "_set_policy_override", new Type[] {typeof(Policy[]), typeof(SetOverrideType)});
    /// <summary>
    /// Domain operations are looked up on the interface type named here (base, Ex, Ex2 or Ex3), not
    /// all on the Ex3 interface, so each descriptor must name that exact type.
    /// </summary>
    private static readonly MethodInfo COMMIT_ICC = ProxyHelper.method(typeof(InfoStoreOperations), "commit", new Type[] {System.Type.GetType("System.Int32"), typeof(info_wire_ob[]), typeof(InfoWireObjectsHolder)});
    private static readonly MethodInfo COMMIT_EX3_IICC = ProxyHelper.method(typeof(InfoStoreEx3Operations), "commitEx3", new Type[] {System.Type.GetType("System.Int32"), System.Type.GetType("System.Int32"), typeof(info_wire_ob3[]), typeof(InfoWireObjects3Holder)});
    private static readonly MethodInfo FREE = ProxyHelper.method(typeof(InfoStoreOperations), "free", null);
    private static readonly MethodInfo FREE_EX3_I = ProxyHelper.method(typeof(InfoStoreEx3Operations), "freeEx3", new Type[] {System.Type.GetType("System.Int32")});
    private static readonly MethodInfo GET_UIDS_IC = ProxyHelper.method(typeof(InfoStoreEx2Operations), "getUIDs", new Type[] {System.Type.GetType("System.Int32"), typeof(UIDsHolder)});
    private static readonly MethodInfo GET_UIDS_EX3_IIC = ProxyHelper.method(typeof(InfoStoreEx3Operations), "getUIDsEx3", new Type[] {System.Type.GetType("System.Int32"), System.Type.GetType("System.Int32"), typeof(UIDsHolder)});
    private static readonly MethodInfo PREPARE_COMMIT_IC = ProxyHelper.method(typeof(InfoStoreOperations), "prepare_commit", new Type[] {System.Type.GetType("System.Int32"), typeof(InfoWireObjectIDsHolder)});
    private static readonly MethodInfo PREPARE_COMMIT_EX2_IC = ProxyHelper.method(typeof(InfoStoreEx2Operations), "prepare_commitEx2", new Type[] {System.Type.GetType("System.Int32"), typeof(InfoWireObjectIDExsHolder)});
    private static readonly MethodInfo PREPARE_COMMIT_EX3_IIC = ProxyHelper.method(typeof(InfoStoreEx3Operations), "prepare_commitEx3", new Type[] {System.Type.GetType("System.Int32"), System.Type.GetType("System.Int32"), typeof(InfoWireObjectIDExsHolder)});
    private static readonly MethodInfo QUERY_IJC = ProxyHelper.method(typeof(InfoStoreOperations), "query", new Type[] {System.Type.GetType("System.Int32"), typeof(string), typeof(InfoWireObjectsHolder)});
    private static readonly MethodInfo QUERY_EX_IJCC = ProxyHelper.method(typeof(InfoStoreExOperations), "queryEx", new Type[] {System.Type.GetType("System.Int32"), typeof(string), typeof(InfoWireObjectsHolder), typeof(InfoObjectWireIteratorHolder)});
    private static readonly MethodInfo QUERY_EX3_IIJCC = ProxyHelper.method(typeof(InfoStoreEx3Operations), "queryEx3", new Type[] {System.Type.GetType("System.Int32"), System.Type.GetType("System.Int32"), typeof(string), typeof(InfoWireObjects3Holder), typeof(InfoObjectWireIteratorEx3Holder)});
    private static readonly MethodInfo REGISTER_QUERY_IJIC = ProxyHelper.method(typeof(InfoStoreOperations), "register_query", new Type[] {System.Type.GetType("System.Int32"), typeof(string), System.Type.GetType("System.Int32"), typeof(InfoCollectionListener)});
    private static readonly MethodInfo UNREGISTER_QUERY_I = ProxyHelper.method(typeof(InfoStoreOperations), "unregister_query", new Type[] {System.Type.GetType("System.Int32")});
    /// <summary>
    /// Target of every call, set only by the constructors. A null handler surfaces as a
    /// NullReferenceException from the first call, which then goes through the catch like any other
    /// exception.
    /// </summary>
    private IProxyHandler m_handler;
    /// <summary>
    /// Passed unchanged as the third argument of each invoke; the proxy itself never reads or
    /// changes its contents.
    /// </summary>
    private System.Collections.IDictionary m_context;

    /// <summary>
    /// A new dictionary affects only calls made afterwards, and the getter returns the stored
    /// instance itself rather than a copy.
    /// </summary>
    public virtual System.Collections.IDictionary Context {
      get {
        return m_context;
      }
      set {
        m_context = value;
      }
    }

    /// <summary>
    /// Calls made through this instance carry IProxyHandler_Fields.NO_CONTEXT until the Context
    /// property is set.
    /// </summary>
    public _InfoStoreEx3Proxy(IProxyHandler handler) {
      m_handler = handler;
      m_context = IProxyHandler_Fields.NO_CONTEXT;
    }

    /// <summary>
    /// The context is stored as given, including null; how a null context is treated is up to the
    /// handler.
    /// </summary>
    public _InfoStoreEx3Proxy(IProxyHandler handler, System.Collections.IDictionary context) {
      m_handler = handler;
      m_context = context;
    }

    /// <summary>
    /// Every proxy method follows this shape: arguments are boxed into an array in parameter order,
    /// the handler is called once, and the result is cast back. Any exception from the handler is
    /// rethrown after a cast to SystemException; an exception that is not a SystemException makes
    /// that cast throw InvalidCastException instead.
    /// </summary>
    public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3, ExceptionList p4, ContextList p5) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3, p4, p5};
    
      try {
        object __r = m_handler.invoke(_CREATE_REQUEST_CJCCCC, args, m_context);
        return (Request) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3};
    
      try {
        object __r = m_handler.invoke(_CREATE_REQUEST_CJCC, args, m_context);
        return (Request) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Operations without parameters pass null, not an empty array, as the argument list.
    /// </summary>
    public virtual Object _duplicate() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(_DUPLICATE, args, m_context);
        return (Object) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual DomainManager[] _get_domain_managers() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(_GET_DOMAIN_MANAGERS, args, m_context);
        return (DomainManager[]) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual Object _get_interface_def() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(_GET_INTERFACE_DEF, args, m_context);
        return (Object) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual Policy _get_policy(int p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(_GET_POLICY_I, args, m_context);
        return (Policy) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The (int) unbox needs the handler to return a boxed int; null or another boxed type throws
    /// inside the try and goes through the catch. Convert.ToInt32 of an int returns it unchanged,
    /// so 42 comes back as 42.
    /// </summary>
    public virtual int _hash(int p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(_HASH_I, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// As with _hash, the result must be a boxed bool; Convert.ToBoolean then returns it as is.
    /// </summary>
    public virtual bool _is_a(string p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(_IS_A_J, args, m_context);
        return System.Convert.ToBoolean((bool)__r);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual bool _is_equivalent(Object p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(_IS_EQUIVALENT_C, args, m_context);
        return System.Convert.ToBoolean((bool)__r);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual bool _non_existent() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(_NON_EXISTENT, args, m_context);
        return System.Convert.ToBoolean((bool)__r);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The handler's return value is stored in __r but never used, so this call can only report
    /// failure through an exception.
    /// </summary>
    public virtual void _release() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(_RELEASE, args, m_context);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual Request _request(string p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(_REQUEST_J, args, m_context);
        return (Request) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    public virtual Object _set_policy_override(Policy[] p0, SetOverrideType p1) {
      System.Object[] args = new System.Object[] {p0, p1};
    
      try {
        object __r = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, args, m_context);
        return (Object) __r;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The oca_abuse clause has to precede the general one, since C# rejects a catch placed after a
    /// catch for a base type. It lets that exception propagate as itself, skipping the
    /// SystemException cast. The holder p2 travels by reference inside the array, so anything the
    /// handler stores in it is visible to the caller afterwards.
    /// </summary>
    public virtual int commit(int p0, info_wire_ob[] p1, InfoWireObjectsHolder p2) {
      System.Object[] args = new System.Object[] {p0, p1, p2};
    
      try {
        object __r = m_handler.invoke(COMMIT_ICC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Same flow as commit, with an extra leading int and the Ex3 wire object and holder types.
    /// </summary>
    public virtual int commitEx3(int p0, int p1, info_wire_ob3[] p2, InfoWireObjects3Holder p3) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3};
    
      try {
        object __r = m_handler.invoke(COMMIT_EX3_IICC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Unlike commit, free has no oca_abuse clause, so every exception goes through the
    /// SystemException cast.
    /// </summary>
    public virtual void free() {
      System.Object[] args = null;
    
      try {
        object __r = m_handler.invoke(FREE, args, m_context);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The single int is boxed into the array. As with free, there is no oca_abuse clause and the
    /// handler's result is ignored.
    /// </summary>
    public virtual void freeEx3(int p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(FREE_EX3_I, args, m_context);
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Nothing is returned directly; any UIDs can reach the caller only through the holder p1, so
    /// the caller must pass one in.
    /// </summary>
    public virtual void getUIDs(int p0, UIDsHolder p1) {
      System.Object[] args = new System.Object[] {p0, p1};
    
      try {
        object __r = m_handler.invoke(GET_UIDS_IC, args, m_context);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Same as getUIDs but with two leading ints, and the holder moves to the third slot.
    /// </summary>
    public virtual void getUIDsEx3(int p0, int p1, UIDsHolder p2) {
      System.Object[] args = new System.Object[] {p0, p1, p2};
    
      try {
        object __r = m_handler.invoke(GET_UIDS_EX3_IIC, args, m_context);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The handler's int result is returned unchanged, and the holder p1 carries the ID data back
    /// to the caller.
    /// </summary>
    public virtual int prepare_commit(int p0, InfoWireObjectIDsHolder p1) {
      System.Object[] args = new System.Object[] {p0, p1};
    
      try {
        object __r = m_handler.invoke(PREPARE_COMMIT_IC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Differs from prepare_commit only in the descriptor used and the Ex holder type.
    /// </summary>
    public virtual int prepare_commitEx2(int p0, InfoWireObjectIDExsHolder p1) {
      System.Object[] args = new System.Object[] {p0, p1};
    
      try {
        object __r = m_handler.invoke(PREPARE_COMMIT_EX2_IC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Two leading ints precede the Ex holder, matching the three-entry type array in
    /// PREPARE_COMMIT_EX3_IIC.
    /// </summary>
    public virtual int prepare_commitEx3(int p0, int p1, InfoWireObjectIDExsHolder p2) {
      System.Object[] args = new System.Object[] {p0, p1, p2};
    
      try {
        object __r = m_handler.invoke(PREPARE_COMMIT_EX3_IIC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The query string sits in the second slot and the results holder in the third. The int
    /// returned by the handler is passed on unchanged.
    /// </summary>
    public virtual int query(int p0, string p1, InfoWireObjectsHolder p2) {
      System.Object[] args = new System.Object[] {p0, p1, p2};
    
      try {
        object __r = m_handler.invoke(QUERY_IJC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Adds an iterator holder as the fourth argument, so the caller can receive both a result
    /// batch and an iterator from a single call.
    /// </summary>
    public virtual int queryEx(int p0, string p1, InfoWireObjectsHolder p2, InfoObjectWireIteratorHolder p3) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3};
    
      try {
        object __r = m_handler.invoke(QUERY_EX_IJCC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Two leading ints come before the query string; results and iterator arrive through the two
    /// Ex3 holders.
    /// </summary>
    public virtual int queryEx3(int p0, int p1, string p2, InfoWireObjects3Holder p3, InfoObjectWireIteratorEx3Holder p4) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3, p4};
    
      try {
        object __r = m_handler.invoke(QUERY_EX3_IIJCC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// The listener p3 is handed to the handler inside the argument array together with the query
    /// string and both ints. The returned int is passed back as is.
    /// </summary>
    public virtual int register_query(int p0, string p1, int p2, InfoCollectionListener p3) {
      System.Object[] args = new System.Object[] {p0, p1, p2, p3};
    
      try {
        object __r = m_handler.invoke(REGISTER_QUERY_IJIC, args, m_context);
        return System.Convert.ToInt32((int)__r);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }

    /// <summary>
    /// Takes a single int and discards the handler's return value; oca_abuse propagates as itself,
    /// as in the other domain operations.
    /// </summary>
    public virtual void unregister_query(int p0) {
      System.Object[] args = new System.Object[] {p0};
    
      try {
        object __r = m_handler.invoke(UNREGISTER_QUERY_I, args, m_context);
      } catch (oca_abuse __ex) {
        throw __ex;
      } catch (System.Exception __ex) {
        throw (System.SystemException) __ex;
      }
    }
  }
}
