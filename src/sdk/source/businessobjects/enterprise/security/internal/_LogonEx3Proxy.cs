/*
 * Forwards every call on a logon service interface, and on the CORBA object interface it also
 * implements, to a single IProxyHandler, so the proxy holds no logon logic of its own. Each method
 * packs its arguments into an object array and takes a MethodInfo that was resolved once in a
 * static field. It passes both, together with the current context dictionary, to the handler's
 * invoke. The boxed result is unboxed or cast to the declared return type, and void methods drop
 * it. The handler and the context are the only instance state, and every method reads both each
 * time it is called.
 */
namespace BusinessObjects.Enterprise.Security.Internal
{
   using System;
   using System.Collections;
   using System.Reflection;
   using BusinessObjects.Enterprise.OcaFramework;
   using BusinessObjects.Enterprise.OcaFramework.Oca;
   using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
   using BusinessObjects.ThirdParty.OMG.CORBA;
   using SystemException = System.SystemException;

   /// <summary>
   /// Lists the Ex3, Ex and base logon operation interfaces together with CORBA Object and
   /// IDLEntity, so one instance can be used wherever any of them is expected. No method body does
   /// the work locally, and the handler decides what each MethodInfo means.
   /// </summary>
   internal class _LogonEx3Proxy : LogonEx3Operations, LogonEx, LogonExOperations, Logon, LogonOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
   {
      /// <summary>
      /// Receives every forwarded call. Only the constructors set it, and it is never replaced, so
      /// a proxy keeps the same handler for its whole life. It must not be null: a null here fails
      /// at the first call with a NullReferenceException, which the catch blocks rethrow as a
      /// SystemException.
      /// </summary>
      private IProxyHandler m_handler;

      /// <summary>
      /// Handed unchanged to invoke on each call. What its entries mean is up to the handler, not
      /// this class.
      /// </summary>
      private IDictionary m_context;

      /// <summary>
      /// Reads and writes go straight to the field, so a dictionary set here applies to every call
      /// made afterwards. No locking is used around it.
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
      /// Starts with IProxyHandler_Fields.NO_CONTEXT rather than null, so calls made before Context
      /// is set still pass that shared value to invoke.
      /// </summary>
      public _LogonEx3Proxy(IProxyHandler handler)
      {
         m_handler = handler;
         m_context = IProxyHandler_Fields.NO_CONTEXT;
      }

      /// <summary>
      /// Stores the given dictionary reference as is, null included. Nothing is copied here, so
      /// later changes the caller makes to that same dictionary object are seen by later calls.
      /// </summary>
      public _LogonEx3Proxy(IProxyHandler handler, IDictionary context)
      {
         m_handler = handler;
         m_context = context;
      }

      /// <summary>
      /// Sends ContinueLogon through the handler with the four arguments in declared order. The two
      /// holders are placed in the array exactly as passed, which is the usual CORBA way of
      /// returning out values to the caller.
      /// </summary>
      public virtual int ContinueLogon(byte[] pbinLogonInfo, string prstrObjectType, BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder ppProps, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder binSeq)
      {
         // Array order is the order the handler sees. If a parameter is added, keep this array
         // aligned with the Type array of the matching static MethodInfo.
         object[] args = { pbinLogonInfo, prstrObjectType, ppProps, binSeq };
         try
         {
            object qret_ = m_handler.invoke(CONTINUE_LOGON_BJCC, args, m_context);
            // Unboxing needs a boxed int. A null result raises NullReferenceException, and any
            // other boxed type raises InvalidCastException. Both happen inside the try, so both
            // leave through the general catch as SystemException.
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            // The oca_abuse catch has to come before the catch of Exception, because C# rejects a
            // more derived catch placed after a general one. It is rethrown so callers can catch
            // it by its own type.
            throw ex;
         }
         catch (Exception ex)
         {
            // After this cast, callers receive a SystemException in every case. A SystemException
            // passes through as is, and anything else makes the cast itself throw
            // InvalidCastException, which is also a SystemException.
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Ex3 counterpart of ContinueLogon. A leading version integer is boxed into the array, logon
      /// info returns through a StringHolder and binary output through pBinOut. The result is
      /// unboxed the same way.
      /// </summary>
      public virtual int ContinueLogonEx3(int version, byte[] pBinIn, string prstrObjectType, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfo, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder pBinOut)
      {
         object[] args = { version, pBinIn, prstrObjectType, logonInfo, pBinOut };
         try
         {
            object qret_ = m_handler.invoke(CONTINUE_LOGON_EX3_IBJCC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// A void operation: the value invoke returns is assigned and then discarded. Output reaches
      /// the caller through the ppProps holder or as an exception.
      /// </summary>
      public virtual void GetParams(string prstrObjectType, BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder ppProps)
      {
         object[] args = { prstrObjectType, ppProps };
         try
         {
            object qret_ = m_handler.invoke(GET_PARAMS_JC, args, m_context);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Versioned form of GetParams. Output, if any, comes back in the StringHolder stdErr, and
      /// the invoke result is ignored.
      /// </summary>
      public virtual void GetParamsEx3(int version, string prstrObjectType, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder stdErr)
      {
         object[] args = { version, prstrObjectType, stdErr };
         try
         {
            object qret_ = m_handler.invoke(GET_PARAMS_EX3_IJC, args, m_context);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Token logon with binary token bytes. The array reference goes into the args array as it
      /// stands, so an empty or null array reaches the handler unchanged.
      /// </summary>
      public virtual int LogonWithToken(byte[] pbinLogonInfo, BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder ppProps)
      {
         object[] args = { pbinLogonInfo, ppProps };
         try
         {
            object qret_ = m_handler.invoke(LOGON_WITH_TOKEN_BC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// String-token variant resolved against LogonExOperations rather than LogonOperations, which
      /// is why it has its own MethodInfo field.
      /// </summary>
      public virtual int LogonWithTokenEx(string pstrLogonInfo, BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder ppProps)
      {
         object[] args = { pstrLogonInfo, ppProps };
         try
         {
            object qret_ = m_handler.invoke(LOGON_WITH_TOKEN_EX_JC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Versioned token logon. prstrInObj goes in, the logonInfo holder is handed to the handler
      /// for output, and the int result is unboxed as in the other logon calls.
      /// </summary>
      public virtual int LogonWithTokenEx3(int version, string prstrInObj, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfo)
      {
         object[] args = { version, prstrInObj, logonInfo };
         try
         {
            object qret_ = m_handler.invoke(LOGON_WITH_TOKEN_EX3_IJC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Same argument shape and exception handling as ContinueLogon. Only the MethodInfo passed
      /// differs, so the handler can tell the two operations apart by that MethodInfo alone.
      /// </summary>
      public virtual int UserLogon(byte[] pbinLogonInfo, string prstrObjectType, BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder ppProps, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder binSeq)
      {
         object[] args = { pbinLogonInfo, prstrObjectType, ppProps, binSeq };
         try
         {
            object qret_ = m_handler.invoke(USER_LOGON_BJCC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Mirrors ContinueLogonEx3 using USER_LOGON_EX3_IBJCC. The five arguments keep version
      /// first, matching the Type array in that field.
      /// </summary>
      public virtual int UserLogonEx3(int version, byte[] pBinIn, string prstrObjectType, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfo, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder pBinOut)
      {
         object[] args = { version, pBinIn, prstrObjectType, logonInfo, pBinOut };
         try
         {
            object qret_ = m_handler.invoke(USER_LOGON_EX3_IBJCC, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex)
         {
            throw ex;
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// From here on, the CORBA object methods also go through the handler, but they have no
      /// separate oca_abuse catch. Every exception they raise leaves through the SystemException
      /// cast.
      /// </summary>
      public virtual Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context ctx, string strOperation, NVList arg_list, NamedValue result)
      {
         object[] args = { ctx, strOperation, arg_list, result };
         try
         {
            object qret_ = m_handler.invoke(_CREATE_REQUEST_CJCC, args, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Request)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// This second overload adds exception and context lists. It needs its own MethodInfo because
      /// both overloads share a name and differ only in the parameter types given to
      /// ProxyHelper.method.
      /// </summary>
      public virtual Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context ctx, string strOperation, NVList arg_list, NamedValue result, ExceptionList exceptions, BusinessObjects.ThirdParty.OMG.CORBA.ContextList contexts)
      {
         object[] args = { ctx, strOperation, arg_list, result, exceptions, contexts };
         try
         {
            object qret_ = m_handler.invoke(_CREATE_REQUEST_CJCCCC, args, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Request)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// The result is cast, not unboxed, to Request, so a null result passes the cast and is
      /// returned as null.
      /// </summary>
      public virtual Request _request(string operation)
      {
         object[] args = { operation };
         try
         {
            object qret_ = m_handler.invoke(_REQUEST_J, args, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Request)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Returns whatever object reference the handler supplies. The proxy does not wrap it in
      /// another proxy.
      /// </summary>
      public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(Policy[] policies, SetOverrideType set_add)
      {
         object[] args = { policies, set_add };
         try
         {
            object qret_ = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, args, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Object)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// policy_type is boxed into the array. The cast to Policy turns a null return into a null
      /// Policy.
      /// </summary>
      public virtual Policy _get_policy(int policy_type)
      {
         object[] args = { policy_type };
         try
         {
            object qret_ = m_handler.invoke(_GET_POLICY_I, args, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Policy)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// maximum is passed through without any check, so the range of the returned hash is left
      /// entirely to the handler.
      /// </summary>
      public virtual int _hash(int maximum)
      {
         object[] args = { maximum };
         try
         {
            object qret_ = m_handler.invoke(_HASH_I, args, m_context);
            return ((System.Int32)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Equivalence is decided by the handler, not by comparing references here. The bool is
      /// unboxed, so a null result raises NullReferenceException and ends up as a SystemException.
      /// </summary>
      public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object other_object)
      {
         object[] args = { other_object };
         try
         {
            object qret_ = m_handler.invoke(_IS_EQUIVALENT_C, args, m_context);
            return ((System.Boolean)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// logical_type_id goes to the handler untouched, null or empty string included.
      /// </summary>
      public virtual bool _is_a(string logical_type_id)
      {
         object[] args = { logical_type_id };
         try
         {
            object qret_ = m_handler.invoke(_IS_A_J, args, m_context);
            return ((System.Boolean)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Parameterless calls pass null instead of an empty array as the argument list, so the
      /// handler has to accept a null argument array.
      /// </summary>
      public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
      {
         try
         {
            object qret_ = m_handler.invoke(_DUPLICATE, null, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Object)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// The result is discarded. Afterwards the proxy still holds the same handler, since nothing
      /// here clears m_handler.
      /// </summary>
      public virtual void _release()
      {
         try
         {
            object qret_ = m_handler.invoke(_RELEASE, null, m_context);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// The answer comes only from the handler, and no local check is made.
      /// </summary>
      public virtual bool _non_existent()
      {
         try
         {
            object qret_ = m_handler.invoke(_NON_EXISTENT, null, m_context);
            return ((System.Boolean)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
      {
         try
         {
            object qret_ = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
            return ((BusinessObjects.ThirdParty.OMG.CORBA.Object)qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// The result is cast directly, so the handler must return null or an array convertible to
      /// DomainManager[]. Any other value fails the cast and leaves as a SystemException.
      /// </summary>
      public virtual DomainManager[] _get_domain_managers()
      {
         try
         {
            object qret_ = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
            return ((DomainManager[])qret_);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// Resolved on LogonOperations, while freeEx3 below is resolved on LogonEx3Operations.
      /// Neither has an oca_abuse catch.
      /// </summary>
      public virtual void free()
      {
         try
         {
            object qret_ = m_handler.invoke(FREE, null, m_context);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// The ticket integer is boxed and passed as the only argument, and the invoke result is
      /// discarded.
      /// </summary>
      public virtual void freeEx3(int ticket)
      {
         object[] args = { ticket };
         try
         {
            object qret_ = m_handler.invoke(FREE_EX3_I, args, m_context);
         }
         catch (Exception ex)
         {
            throw (SystemException)ex;
         }
      }

      /// <summary>
      /// These lookups run once in the static initializer, before any instance constructor runs, so
      /// each call reuses a cached MethodInfo. Each entry names the declaring interface, the method
      /// name and a Type array that picks the overload.
      /// </summary>
      private static readonly MethodInfo CONTINUE_LOGON_BJCC = ProxyHelper.method(typeof(LogonOperations), "ContinueLogon", new Type[] {typeof(byte[]), typeof(string), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
      /// <summary>
      /// Type.GetType("System.Int32") yields the same Type as typeof(int). Here it stands for the
      /// leading version parameter.
      /// </summary>
      private static readonly MethodInfo CONTINUE_LOGON_EX3_IBJCC = ProxyHelper.method(typeof(LogonEx3Operations), "ContinueLogonEx3", new Type[] {Type.GetType("System.Int32"), typeof(byte[]), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
      private static readonly MethodInfo GET_PARAMS_JC = ProxyHelper.method(typeof(LogonOperations), "GetParams", new Type[] {typeof(string), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder)});
      private static readonly MethodInfo GET_PARAMS_EX3_IJC = ProxyHelper.method(typeof(LogonEx3Operations), "GetParamsEx3", new Type[] {Type.GetType("System.Int32"), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
      private static readonly MethodInfo LOGON_WITH_TOKEN_BC = ProxyHelper.method(typeof(LogonOperations), "LogonWithToken", new Type[] {typeof(byte[]), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder)});
      private static readonly MethodInfo LOGON_WITH_TOKEN_EX_JC = ProxyHelper.method(typeof(LogonExOperations), "LogonWithTokenEx", new Type[] {typeof(string), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder)});
      private static readonly MethodInfo LOGON_WITH_TOKEN_EX3_IJC = ProxyHelper.method(typeof(LogonEx3Operations), "LogonWithTokenEx3", new Type[] {Type.GetType("System.Int32"), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
      private static readonly MethodInfo USER_LOGON_BJCC = ProxyHelper.method(typeof(LogonOperations), "UserLogon", new Type[] {typeof(byte[]), typeof(string), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHolder), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
      private static readonly MethodInfo USER_LOGON_EX3_IBJCC = ProxyHelper.method(typeof(LogonEx3Operations), "UserLogonEx3", new Type[] {Type.GetType("System.Int32"), typeof(byte[]), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
      /// <summary>
      /// The two _create_request entries share a name and differ only in their Type arrays, which
      /// is how the right overload is chosen.
      /// </summary>
      private static readonly MethodInfo _CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue)});
      private static readonly MethodInfo _CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList)});
      /// <summary>
      /// A null Type array is passed for methods that take no parameters.
      /// </summary>
      private static readonly MethodInfo _DUPLICATE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
      private static readonly MethodInfo _GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
      private static readonly MethodInfo _GET_INTERFACE_DEF = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
      private static readonly MethodInfo _GET_POLICY_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new Type[] {Type.GetType("System.Int32")});
      private static readonly MethodInfo _HASH_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new Type[] {Type.GetType("System.Int32")});
      private static readonly MethodInfo _IS_A_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new Type[] {typeof(string)});
      private static readonly MethodInfo _IS_EQUIVALENT_C = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});
      private static readonly MethodInfo _NON_EXISTENT = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
      private static readonly MethodInfo _RELEASE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
      private static readonly MethodInfo _REQUEST_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new Type[] {typeof(string)});
      private static readonly MethodInfo _SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new Type[] {typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType)});
      private static readonly MethodInfo FREE = ProxyHelper.method(typeof(LogonOperations), "free", null);
      private static readonly MethodInfo FREE_EX3_I = ProxyHelper.method(typeof(LogonEx3Operations), "freeEx3", new Type[] {Type.GetType("System.Int32")});
   }
}
