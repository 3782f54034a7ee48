/*
 * Acts as a client-side proxy for the extended session interface and does no work of its own. Each
 * interface method puts its arguments into an object array and hands them to an IProxyHandler,
 * together with a cached MethodInfo naming the operation and the proxy's current context
 * dictionary. The handler's object result is then cast back to the declared return type. The
 * MethodInfo fields are resolved once, when the class is first used, and are shared by all
 * instances, while the handler and the context belong to each instance. Session operations let
 * oca_abuse through unchanged, so their callers see either oca_abuse or an exception derived from
 * SystemException, while the CORBA object operations only ever surface SystemException-derived
 * exceptions.
 */
namespace BusinessObjects.Enterprise.Security.Internal
{
    using System;
    using System.Reflection;
    using BusinessObjects.Enterprise.OcaFramework;
    using BusinessObjects.Enterprise.OcaFramework.Oca;
    using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;

    /// <summary>
    /// Every method of the session, extended session and CORBA object interfaces is forwarded to
    /// m_handler, so what any call actually does is decided by the handler passed to the
    /// constructor.
    /// </summary>
    internal class _SessionExProxy : SessionExOperations, BusinessObjects.Enterprise.OcaFramework.Oca.Session.Session, SessionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, IDLEntity
    {

        /// <summary>
        /// Each MethodInfo is looked up on the interface that declares the operation
        /// (SessionOperations, SessionExOperations or the CORBA Object interface) using an exact
        /// parameter type list. The handler receives it to tell which operation is being invoked;
        /// for AdmGetUserId that list is two strings followed by two StringHolders.
        /// </summary>
        private static readonly MethodInfo ADM_GET_USER_ID_JJCC = ProxyHelper.method(typeof(SessionOperations), "AdmGetUserId", new Type[] { typeof(string), typeof(string), typeof(StringHolder), typeof(StringHolder) });
        private static readonly MethodInfo ADM_GET_USER_NAME_JJCC = ProxyHelper.method(typeof(SessionOperations), "AdmGetUserName", new Type[] { typeof(string), typeof(string), typeof(StringHolder), typeof(StringHolder) });
        private static readonly MethodInfo ADM_VALIDATE_GROUP_JJC = ProxyHelper.method(typeof(SessionOperations), "AdmValidateGroup", new Type[] { typeof(string), typeof(string), typeof(StringHolder) });
        private static readonly MethodInfo ADM_VALIDATE_USER_JJC = ProxyHelper.method(typeof(SessionOperations), "AdmValidateUser", new Type[] { typeof(string), typeof(string), typeof(StringHolder) });
        private static readonly MethodInfo CHANGE_PASSWORD_JJ = ProxyHelper.method(typeof(SessionOperations), "ChangePassword", new Type[] { typeof(string), typeof(string) });
        /// <summary>
        /// Type.GetType("System.Int32") resolves to the same type as typeof(int), matching the two
        /// int parameters of GetLogonToken. Here the last parameter is a SeqOctetHolder.
        /// </summary>
        private static readonly MethodInfo GET_LOGON_TOKEN_JIIC = ProxyHelper.method(typeof(SessionOperations), "GetLogonToken", new Type[] { typeof(string), Type.GetType("System.Int32"), Type.GetType("System.Int32"), typeof(SeqOctetHolder) });
        /// <summary>
        /// Taken from SessionExOperations rather than SessionOperations; the signature differs from
        /// GetLogonToken only in returning the token through a StringHolder.
        /// </summary>
        private static readonly MethodInfo GET_LOGON_TOKEN_EX_JIIC = ProxyHelper.method(typeof(SessionExOperations), "GetLogonTokenEx", new Type[] { typeof(string), Type.GetType("System.Int32"), Type.GetType("System.Int32"), typeof(StringHolder) });
        private static readonly MethodInfo GET_PASSWORD_EXPIRY_C = ProxyHelper.method(typeof(SessionOperations), "GetPasswordExpiry", new Type[] { typeof(IntHolder) });
        private static readonly MethodInfo GET_SECONDARY_CREDENTIAL_JC = ProxyHelper.method(typeof(SessionOperations), "GetSecondaryCredential", new Type[] { typeof(string), typeof(StringHolder) });
        private static readonly MethodInfo GET_USER_INFO_CCCC = ProxyHelper.method(typeof(SessionOperations), "GetUserInfo", new Type[] { typeof(StringHolder), typeof(StringHolder), typeof(StringHolder), typeof(StringHolder) });
        private static readonly MethodInfo GET_V7LOGON_TOKEN_JC = ProxyHelper.method(typeof(SessionOperations), "GetV7LogonToken", new Type[] { typeof(string), typeof(SeqOctetHolder) });
        /// <summary>
        /// ReleaseToken takes a byte array, while ReleaseTokenEx below takes a string, so each
        /// overload of the token-release idea has its own MethodInfo.
        /// </summary>
        private static readonly MethodInfo RELEASE_TOKEN_B = ProxyHelper.method(typeof(SessionOperations), "ReleaseToken", new Type[] { typeof(byte[]) });
        private static readonly MethodInfo RELEASE_TOKEN_EX_J = ProxyHelper.method(typeof(SessionExOperations), "ReleaseTokenEx", new Type[] { typeof(string) });
        private static readonly MethodInfo SET_SECONDARY_CREDENTIAL_JJ = ProxyHelper.method(typeof(SessionOperations), "SetSecondaryCredential", new Type[] { typeof(string), typeof(string) });
        /// <summary>
        /// Parameterless operations are looked up with a null type array, and their wrapper methods
        /// likewise pass null, not an empty array, as the invoke arguments.
        /// </summary>
        private static readonly MethodInfo USER_LOGOFF = ProxyHelper.method(typeof(SessionOperations), "UserLogoff", null);
        /// <summary>
        /// The two _create_request entries differ only in the trailing ExceptionList and
        /// ContextList parameters, so each overload of _create_request maps to its own MethodInfo.
        /// </summary>
        private static readonly MethodInfo _CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(NVList), typeof(NamedValue) });
        private static readonly MethodInfo _CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(string), typeof(NVList), typeof(NamedValue), typeof(ExceptionList), typeof(ContextList) });
        private static readonly MethodInfo _DUPLICATE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
        private static readonly MethodInfo _GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
        private static readonly MethodInfo _GET_INTERFACE_DEF = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
        private static readonly MethodInfo _GET_POLICY_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new Type[] { Type.GetType("System.Int32") });
        private static readonly MethodInfo _HASH_I = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new Type[] { Type.GetType("System.Int32") });
        private static readonly MethodInfo _IS_A_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new Type[] { typeof(string) });
        private static readonly MethodInfo _IS_EQUIVALENT_C = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object) });
        private static readonly MethodInfo _NON_EXISTENT = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
        private static readonly MethodInfo _RELEASE = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
        private static readonly MethodInfo _REQUEST_J = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new Type[] { typeof(string) });
        private static readonly MethodInfo _SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new Type[] { typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(SetOverrideType) });
        /// <summary>
        /// Unlike the other parameterless entries after USER_LOGOFF, which come from the CORBA
        /// Object interface, free is looked up on SessionOperations.
        /// </summary>
        private static readonly MethodInfo FREE = ProxyHelper.method(typeof(SessionOperations), "free", null);
        /// <summary>
        /// Target of every call. It is assigned only in the constructors, so all calls through one
        /// proxy go to the same handler.
        /// </summary>
        private IProxyHandler m_handler;
        /// <summary>
        /// Passed as the third argument of every invoke. Replacing it through Context changes the
        /// context for all later calls on this proxy, but not for a call that has already read it.
        /// </summary>
        private System.Collections.IDictionary m_context;
        /// <summary>
        /// The setter does not check the new value, so null can be stored and is then handed to the
        /// handler on every call.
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
        /// Starts with IProxyHandler_Fields.NO_CONTEXT as the context. A caller that needs a
        /// specific dictionary uses the other constructor or sets Context afterwards.
        /// </summary>
        internal _SessionExProxy(IProxyHandler handler)
            :
            base()
        {
            m_handler = handler;
            m_context = IProxyHandler_Fields.NO_CONTEXT;
            return;
        }
        /// <summary>
        /// Stores both arguments as given, without null checks and without copying the dictionary,
        /// so later changes to that dictionary object are seen by this proxy's calls.
        /// </summary>
        internal _SessionExProxy(IProxyHandler handler, System.Collections.IDictionary context)
            :
            base()
        {
            m_handler = handler;
            m_context = context;
            return;
        }
        /// <summary>
        /// Pattern shared by the session methods: the arguments go into a new array in declaration
        /// order, so args[i] is parameter pi, and the handler's result must be a boxed int because
        /// (int)result unboxes it. The StringHolders are the caller's own objects, so any value the
        /// handler stores in them is what the caller reads afterwards.
        /// </summary>
        public virtual int AdmGetUserId(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, 
            BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                // Trace: if the handler returns null, the unboxing on the next line throws
                // NullReferenceException; if it returns a boxed long, it throws
                // InvalidCastException. Both happen inside the try, so they reach the general
                // catch below.
                result = m_handler.invoke(ADM_GET_USER_ID_JJCC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                // A bare throw rethrows oca_abuse with its original stack trace. This clause must
                // stay before the System.Exception clause, because C# rejects a catch for a
                // derived type placed after a catch for its base.
                throw;
            }
            catch (System.Exception ex)
            {
                // An exception that already derives from SystemException is thrown again as the
                // same object, with its stack trace restarting here. For any other type the cast
                // itself fails, so an InvalidCastException, which is also a SystemException, is
                // thrown in place of the original.
                throw (System.SystemException)ex;
            }
            // value is only assigned inside the try, so reaching this line means both invoke and
            // the unboxing succeeded.
            return value;
        }

        /// <summary>
        /// Has the same shape and parameter list as AdmGetUserId; only the MethodInfo differs, so
        /// the handler alone tells the two operations apart.
        /// </summary>
        public virtual int AdmGetUserName(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, 
            BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                result = m_handler.invoke(ADM_GET_USER_NAME_JJCC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Sends three arguments, the third a StringHolder the handler can fill. The int result is
        /// returned as received, with no interpretation here.
        /// </summary>
        public virtual int AdmValidateGroup(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2 };
            try
            {
                result = m_handler.invoke(ADM_VALIDATE_GROUP_JJC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Identical to AdmValidateGroup apart from passing ADM_VALIDATE_USER_JJC to the handler.
        /// </summary>
        public virtual int AdmValidateUser(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2 };
            try
            {
                result = m_handler.invoke(ADM_VALIDATE_USER_JJC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Both strings pass through unchanged and unvalidated, so null or empty values reach the
        /// handler exactly as given.
        /// </summary>
        public virtual int ChangePassword(System.String p0, System.String p1)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1 };
            try
            {
                result = m_handler.invoke(CHANGE_PASSWORD_JJ, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// p1 and p2 are boxed into args as Int32 values, matching the Int32 types in
        /// GET_LOGON_TOKEN_JIIC. The token can come back through the SeqOctetHolder p3.
        /// </summary>
        public virtual int GetLogonToken(System.String p0, int p1, int p2, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder p3)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                result = m_handler.invoke(GET_LOGON_TOKEN_JIIC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Uses the SessionExOperations MethodInfo. The handler gets the same four argument slots
        /// as GetLogonToken, but with a StringHolder in the last slot.
        /// </summary>
        public virtual int GetLogonTokenEx(System.String p0, int p1, int p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                result = m_handler.invoke(GET_LOGON_TOKEN_EX_JIIC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// The only argument is an IntHolder for the handler to fill. The method's own int return
        /// is the handler's result, which is separate from whatever the holder receives.
        /// </summary>
        public virtual int GetPasswordExpiry(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder p0)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(GET_PASSWORD_EXPIRY_C, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// p0 is an input string and p1 a StringHolder for the handler to fill, unlike
        /// SetSecondaryCredential, which passes two plain strings.
        /// </summary>
        public virtual int GetSecondaryCredential(System.String p0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p1)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1 };
            try
            {
                result = m_handler.invoke(GET_SECONDARY_CREDENTIAL_JC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// All four parameters are StringHolders, so no plain input value is sent; args holds the
        /// four holders in order p0 to p3.
        /// </summary>
        public virtual int GetUserInfo(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p1, 
            BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                result = m_handler.invoke(GET_USER_INFO_CCCC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Mirrors GetLogonToken without the two int arguments: one string in, and a SeqOctetHolder
        /// the handler can fill.
        /// </summary>
        public virtual int GetV7LogonToken(System.String p0, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder p1)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1 };
            try
            {
                result = m_handler.invoke(GET_V7LOGON_TOKEN_JC, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// The array is wrapped explicitly in new object[] { p0 }, so it becomes one element of
        /// args instead of being spread into it. A null array therefore arrives as a single null
        /// element.
        /// </summary>
        public virtual int ReleaseToken(byte[] p0)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(RELEASE_TOKEN_B, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Uses the SessionExOperations MethodInfo and releases by string rather than by byte array
        /// as ReleaseToken does.
        /// </summary>
        public virtual int ReleaseTokenEx(System.String p0)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(RELEASE_TOKEN_EX_J, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Both strings are passed as two plain inputs, with no holder, so nothing is returned to
        /// the caller except the int result.
        /// </summary>
        public virtual int SetSecondaryCredential(System.String p0, System.String p1)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0, p1 };
            try
            {
                result = m_handler.invoke(SET_SECONDARY_CREDENTIAL_JJ, args, m_context);
                value = (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Takes no arguments, so null is passed to invoke instead of an args array. The result is
        /// unboxed and returned directly inside the try, so a null or wrong-type result still ends
        /// in the general catch.
        /// </summary>
        public virtual int UserLogoff()
        {
            try
            {
                object result = m_handler.invoke(USER_LOGOFF, null, m_context);
                return (int)result;
            }
            catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// The CORBA Object members have no oca_abuse clause, so any exception from the handler or
        /// the cast goes through the SystemException cast. Casting to Request is a reference cast,
        /// so a null result is returned as null rather than throwing.
        /// </summary>
        public virtual Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, 
            BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3)
        {
            object[] args;
            object result;
            Request value;
            args = new object[] { p0, p1, p2, p3 };
            try
            {
                result = m_handler.invoke(_CREATE_REQUEST_CJCC, args, m_context);
                value = (Request)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Same as the four-argument overload, with ExceptionList and ContextList appended as
        /// args[4] and args[5].
        /// </summary>
        public virtual Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, 
            BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3, BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList p4, BusinessObjects.ThirdParty.OMG.CORBA.ContextList p5)
        {
            object[] args;
            object result;
            Request value;
            args = new object[] { p0, p1, p2, p3, p4, p5 };
            try
            {
                result = m_handler.invoke(_CREATE_REQUEST_CJCCCC, args, m_context);
                value = (Request)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Returns whatever object the handler gives back; nothing here ties it to this proxy or
        /// wraps it in a new proxy.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
        {
            try
            {
                object result = m_handler.invoke(_DUPLICATE, null, m_context);
                return (BusinessObjects.ThirdParty.OMG.CORBA.Object)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// Array cast: a null result gives a null array, while an array of another element type
        /// throws InvalidCastException inside the try.
        /// </summary>
        public virtual DomainManager[] _get_domain_managers()
        {
            try
            {
                object result = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
                return (DomainManager[])(result);
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// The result is cast to the CORBA Object interface, so a handler result that does not
        /// implement it ends in InvalidCastException and the general catch.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
        {
            try
            {
                object result = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
                return (BusinessObjects.ThirdParty.OMG.CORBA.Object)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// The int policy type is boxed as the single element of args, and the result is cast to
        /// Policy, with null passing through.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(int p0)
        {
            object[] args;
            object result;
            BusinessObjects.ThirdParty.OMG.CORBA.Policy value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(_GET_POLICY_I, args, m_context);
                value = (BusinessObjects.ThirdParty.OMG.CORBA.Policy)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// The hash comes from the handler, not from this proxy's fields; p0 is passed through
        /// unchanged.
        /// </summary>
        public virtual int _hash(int p0)
        {
            object[] args;
            object result;
            int value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(_HASH_I, args, m_context);
                value = (int)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// (bool)result unboxes, so unlike the Request-returning methods, a null result throws
        /// rather than yielding a default value.
        /// </summary>
        public virtual bool _is_a(System.String p0)
        {
            object[] args;
            object result;
            bool value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(_IS_A_J, args, m_context);
                value = (bool)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// The other object is passed as is, including null. Whether the two are equivalent is
        /// decided entirely by the handler.
        /// </summary>
        public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object p0)
        {
            object[] args;
            object result;
            bool value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(_IS_EQUIVALENT_C, args, m_context);
                value = (bool)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Like _is_a, the result must be a boxed bool, and a null result ends in the general
        /// catch.
        /// </summary>
        public virtual bool _non_existent()
        {
            try
            {
                object result = m_handler.invoke(_NON_EXISTENT, null, m_context);
                return (bool)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// The handler's result is stored in a local and discarded, so only exceptions reach the
        /// caller. Nothing on this proxy is cleared, so later calls still go to m_handler.
        /// </summary>
        public virtual void _release()
        {
            try
            {
                object result = m_handler.invoke(_RELEASE, null, m_context);
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

        /// <summary>
        /// Passes the operation name as the only argument and returns the handler's Request as is.
        /// </summary>
        public virtual Request _request(System.String p0)
        {
            object[] args;
            object result;
            Request value;
            args = new object[] { p0 };
            try
            {
                result = m_handler.invoke(_REQUEST_J, args, m_context);
                value = (Request)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// The policy array and the override type become two elements of args. The returned object
        /// comes from the handler and need not be this proxy.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] p0, BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType p1)
        {
            object[] args;
            object result;
            BusinessObjects.ThirdParty.OMG.CORBA.Object value;
            args = new object[] { p0, p1 };
            try
            {
                result = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, args, m_context);
                value = (BusinessObjects.ThirdParty.OMG.CORBA.Object)result;
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
            return value;
        }

        /// <summary>
        /// Like _release, this discards the handler's result and leaves m_handler and m_context
        /// untouched, but its MethodInfo comes from SessionOperations.
        /// </summary>
        public virtual void free()
        {
            try
            {
                object result = m_handler.invoke(FREE, null, m_context);
            }
            catch (System.Exception ex)
            {
                throw (System.SystemException)ex;
            }
        }

    }
}
