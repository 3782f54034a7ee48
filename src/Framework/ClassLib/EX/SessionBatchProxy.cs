/*
 * Forwards calls on the session, extended session, batch and CORBA object interfaces to one
 * IProxyHandler, so the class holds no session logic of its own. Each method packs its arguments
 * into an object array, or passes null when there are none. It hands that array to
 * m_handler.invoke together with a MethodInfo naming the interface method and the instance's
 * context dictionary, then casts the boxed result back to the declared return type. The MethodInfo
 * values are looked up once in the static constructor and shared by all instances, while the
 * handler and context belong to each instance. Results other than the return value come back
 * through the holder arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using Array = System.Array;
using Type = System.Type;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;



namespace BusinessObjects.Enterprise.Security.Internal
{
	
	/// <summary>
	/// Implements the listed interfaces purely by delegation. The handler is given the
	/// interface-level MethodInfo for each call, not a method of this class.
	/// </summary>
	internal class _SessionBatchProxy : BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionBatchOperations, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionEx, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionExOperations, BusinessObjects.Enterprise.OcaFramework.Oca.Session.Session, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// Static MethodInfo handles, one per proxied interface method, assigned only in the static
		/// constructor and passed as the first argument to m_handler.invoke by the matching method.
		/// Lookup uses only the declaring type, method name and parameter types given in the static
		/// constructor, not the field name.
		/// </summary>
		private static readonly MethodInfo ADM_GET_USER_ID_JJCC;
		private static readonly MethodInfo ADM_GET_USER_NAME_JJCC;
		private static readonly MethodInfo ADM_VALIDATE_GROUP_JJC;
		private static readonly MethodInfo ADM_VALIDATE_USER_JJC;
		private static readonly MethodInfo CHANGE_PASSWORD_JJ;
		private static readonly MethodInfo GET_LOGON_TOKEN_JIIC;
		private static readonly MethodInfo GET_LOGON_TOKEN_EX_JIIC;
		private static readonly MethodInfo GET_PASSWORD_EXPIRY_C;
		private static readonly MethodInfo GET_SECONDARY_CREDENTIAL_JC;
		private static readonly MethodInfo GET_USER_INFO_CCCC;
		private static readonly MethodInfo GET_V7LOGON_TOKEN_JC;
		private static readonly MethodInfo PROCESS_CC;
		private static readonly MethodInfo RELEASE_TOKEN_B;
		private static readonly MethodInfo RELEASE_TOKEN_EX_J;
		private static readonly MethodInfo SET_SECONDARY_CREDENTIAL_JJ;
		private static readonly MethodInfo USER_LOGOFF;
		/// <summary>
		/// _create_request is overloaded, so each overload needs its own handle, resolved with its
		/// four- or six-entry parameter type list.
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
		/// <summary>
		/// FREE is resolved against SessionOperations, not the CORBA Object interface.
		/// </summary>
		private static readonly MethodInfo FREE;
		/// <summary>
		/// Set only by the constructors and used by every proxied method below.
		/// </summary>
		private IProxyHandler m_handler;
		/// <summary>
		/// Passed unchanged as the third argument of every invoke call; replacing it through
		/// Context affects only calls made afterwards.
		/// </summary>
		private IDictionary m_context;
		
		/// <summary>
		/// Exposes the dictionary sent with each call. The setter stores the given reference as is,
		/// null included, without copying it.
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
		
		/// <summary> This constructor is used by the ProxyHandler framework.  It shouldn't be used directly. </summary>
		internal _SessionBatchProxy(IProxyHandler handler)
		{
			// Instances made this way send IProxyHandler_Fields.NO_CONTEXT with every call until
			// Context is set.
			m_handler = handler;
			m_context = BusinessObjects.Enterprise.OcaFramework.IProxyHandler_Fields.NO_CONTEXT;
		}
		
		/// <summary> This constructor is used by the ProxyHandler framework.  It shouldn't be used directly. </summary>
		internal _SessionBatchProxy(IProxyHandler handler, System.Collections.IDictionary context)
		{
			m_handler = handler;
			// The caller's dictionary is stored by reference, so later changes the caller makes to
			// it are seen by subsequent calls.
			m_context = context;
		}
		/// <summary>
		/// The two strings are inputs. The two StringHolders go into the same argument array by
		/// reference, so anything the handler stores in them is visible to the caller after return.
		/// The int result is the handler's boxed return value.
		/// </summary>
		public virtual int AdmGetUserId(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
		{
			// For AdmGetUserId("a", "b", h1, h2) the array is {"a", "b", h1, h2}, in the order of
			// the parameter types given for ADM_GET_USER_ID_JJCC in the static constructor.
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(ADM_GET_USER_ID_JJCC, _args, m_context);
				// Unboxing cast: the handler must return a boxed Int32. A null or differently
				// typed result throws here, inside the try, and that exception then passes through
				// the catch clauses below.
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				// oca_abuse is caught first, so it leaves with its own type instead of going
				// through the SystemException cast in the general clause.
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				// Any other exception is rethrown as the same object viewed as SystemException.
				// The cast changes only the static type; it does not wrap the exception.
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Same argument layout as AdmGetUserId. The two calls differ only in the MethodInfo sent,
		/// which is the only thing the handler receives to tell them apart.
		/// </summary>
		public virtual int AdmGetUserName(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(ADM_GET_USER_NAME_JJCC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Takes two input strings and one StringHolder for the handler to fill, plus the int
		/// return.
		/// </summary>
		public virtual int AdmValidateGroup(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2};
			try
			{
				System.Object _result = m_handler.invoke(ADM_VALIDATE_GROUP_JJC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Same argument layout as AdmValidateGroup; only ADM_VALIDATE_USER_JJC distinguishes the
		/// call.
		/// </summary>
		public virtual int AdmValidateUser(System.String p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2};
			try
			{
				System.Object _result = m_handler.invoke(ADM_VALIDATE_USER_JJC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Both strings are inputs and no holder is passed, so the int return value is the only
		/// result.
		/// </summary>
		public virtual int ChangePassword(System.String p0, System.String p1)
		{
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(CHANGE_PASSWORD_JJ, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// The two int parameters are boxed into the object array. The SeqOctetHolder is the only
		/// output channel besides the int return.
		/// </summary>
		public virtual int GetLogonToken(System.String p0, int p1, int p2, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder p3)
		{
			// Example: GetLogonToken("x", 1, 100, h) builds {"x", (object)1, (object)100, h}. The
			// boxed ints line up with the two Int32 entries in GET_LOGON_TOKEN_JIIC's type list.
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(GET_LOGON_TOKEN_JIIC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Same inputs as GetLogonToken, but resolved on SessionExOperations, with output through a
		/// StringHolder instead of a SeqOctetHolder.
		/// </summary>
		public virtual int GetLogonTokenEx(System.String p0, int p1, int p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(GET_LOGON_TOKEN_EX_JIIC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// The single IntHolder is the handler's output channel, separate from the int return
		/// value.
		/// </summary>
		public virtual int GetPasswordExpiry(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder p0)
		{
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(GET_PASSWORD_EXPIRY_C, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// One input string and one StringHolder for output.
		/// </summary>
		public virtual int GetSecondaryCredential(System.String p0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p1)
		{
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(GET_SECONDARY_CREDENTIAL_JC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Takes no input values, only four StringHolders. Everything besides the int return comes
		/// back through them.
		/// </summary>
		public virtual int GetUserInfo(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p3)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(GET_USER_INFO_CCCC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// One input string, with the SeqOctetHolder as output. The call is resolved on
		/// SessionOperations like GetLogonToken.
		/// </summary>
		public virtual int GetV7LogonToken(System.String p0, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder p1)
		{
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(GET_V7LOGON_TOKEN_JC, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// The only method here resolved on SessionBatchOperations. The method is void and the
		/// handler's return value is not passed on, so any output has to arrive through the
		/// BatchOutStreamHolder.
		/// </summary>
		public virtual void  Process(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] p0, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHolder p1)
		{
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(PROCESS_CC, _args, m_context);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// The byte array is placed in the argument array as one element, not spread out. The
		/// lookup used typeof(byte[]) to match.
		/// </summary>
		public virtual int ReleaseToken(byte[] p0)
		{
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(RELEASE_TOKEN_B, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// String-keyed counterpart of ReleaseToken, resolved on SessionExOperations instead of
		/// SessionOperations.
		/// </summary>
		public virtual int ReleaseTokenEx(System.String p0)
		{
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(RELEASE_TOKEN_EX_J, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Two input strings and no holder, so the int return is the only result.
		/// </summary>
		public virtual int SetSecondaryCredential(System.String p0, System.String p1)
		{
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(SET_SECONDARY_CREDENTIAL_JJ, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Passes null rather than an empty array as the arguments, matching the null
		/// parameter-type list used to resolve USER_LOGOFF.
		/// </summary>
		public virtual int UserLogoff()
		{
			try
			{
				System.Object _result = m_handler.invoke(USER_LOGOFF, null, m_context);
				return ((System.Int32) _result);
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse _ex)
			{
				throw _ex;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// The CORBA Object methods from here to the end have no oca_abuse catch, so every
		/// exception they see goes through the SystemException cast.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3};
			try
			{
				System.Object _result = m_handler.invoke(_CREATE_REQUEST_CJCC, _args, m_context);
				// Reference cast: a null result passes through as null. A result of another type
				// throws InvalidCastException, which the catch below then rethrows.
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Six-parameter overload. The handler receives _CREATE_REQUEST_CJCCCC instead of the
		/// four-parameter handle.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _create_request(BusinessObjects.ThirdParty.OMG.CORBA.Context p0, System.String p1, BusinessObjects.ThirdParty.OMG.CORBA.NVList p2, BusinessObjects.ThirdParty.OMG.CORBA.NamedValue p3, BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList p4, BusinessObjects.ThirdParty.OMG.CORBA.ContextList p5)
		{
			System.Object[] _args = new System.Object[]{p0, p1, p2, p3, p4, p5};
			try
			{
				System.Object _result = m_handler.invoke(_CREATE_REQUEST_CJCCCC, _args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Duplicates this object reference </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate()
		{
			try
			{
				// The returned reference is whatever the handler produces; no new proxy is built
				// here.
				System.Object _result = m_handler.invoke(_DUPLICATE, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Returns the domain managers to which this object belongs </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[] _get_domain_managers()
		{
			try
			{
				System.Object _result = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				// The handler must return an actual DomainManager[]. An object[] that merely holds
				// DomainManager elements would fail this cast.
				return (BusinessObjects.ThirdParty.OMG.CORBA.DomainManager[]) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Returns the interface definition for a CORBA object reference </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def()
		{
			try
			{
				System.Object _result = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy _get_policy(int p0)
		{
			// The int policy type is boxed into a one-element array.
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(_GET_POLICY_I, _args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Policy) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Implements the standard hash function </summary>
		public virtual int _hash(int p0)
		{
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				// The hash is computed by the handler from the boxed int argument, not locally.
				System.Object _result = m_handler.invoke(_HASH_I, _args, m_context);
				return ((System.Int32) _result);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Indicates whether the CORBA object is of a type whose ID is
		/// <paramref name="p0"/>. </summary>
		public virtual bool _is_a(System.String p0)
		{
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(_IS_A_J, _args, m_context);
				// Unboxing to Boolean: the handler must return a boxed bool, or the cast throws
				// inside the try.
				return ((System.Boolean) _result);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Indicates whether two CORBA object references are references
		/// to the same CORBA object. </summary>
		public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object p0)
		{
			// The other reference is passed to the handler as is; this proxy does no local
			// comparison.
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(_IS_EQUIVALENT_C, _args, m_context);
				return ((System.Boolean) _result);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Indicates whether a CORBA object no longer exists. </summary>
		public virtual bool _non_existent()
		{
			try
			{
				// Parameterless, so null is passed as the argument array. The result must be a
				// boxed bool.
				System.Object _result = m_handler.invoke(_NON_EXISTENT, null, m_context);
				return ((System.Boolean) _result);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Decrements the reference count of this object reference. </summary>
		public virtual void  _release()
		{
			try
			{
				// Void: the handler's result is not passed on. m_handler and m_context stay set
				// afterwards, so the instance can still issue calls.
				System.Object _result = m_handler.invoke(_RELEASE, null, m_context);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary> Creates a CORBA Request pseudo object. </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Request _request(System.String p0)
		{
			// The operation name is the only argument. The returned Request comes from the
			// handler.
			System.Object[] _args = new System.Object[]{p0};
			try
			{
				System.Object _result = m_handler.invoke(_REQUEST_J, _args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Request) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(BusinessObjects.ThirdParty.OMG.CORBA.Policy[] p0, BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType p1)
		{
			// The Policy array and the SetOverrideType value go in as two elements; the returned
			// reference comes from the handler.
			System.Object[] _args = new System.Object[]{p0, p1};
			try
			{
				System.Object _result = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, _args, m_context);
				return (BusinessObjects.ThirdParty.OMG.CORBA.Object) _result;
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		public virtual void  free()
		{
			try
			{
				// Same void pattern as _release, but the handle is resolved on SessionOperations.
				System.Object _result = m_handler.invoke(FREE, null, m_context);
			}
			catch (System.Exception _ex)
			{
				throw (System.SystemException) _ex;
			}
		}
		/// <summary>
		/// Runs once, before the first use of the class, and is the only place the static readonly
		/// handles can be assigned. Each lookup passes ProxyHelper.method the declaring interface,
		/// the method name and the exact parameter types, or null for none. An exception from any
		/// lookup surfaces as TypeInitializationException and leaves the class unusable for the
		/// rest of the application domain.
		/// </summary>
		static _SessionBatchProxy()
		{
			// Type.GetType("System.Int32") gives the same type as typeof(int), so this matches
			// GetLogonToken's int parameters.
			GET_LOGON_TOKEN_JIIC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "GetLogonToken", new Type[]{typeof(System.String), Type.GetType("System.Int32"), Type.GetType("System.Int32"), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
			GET_LOGON_TOKEN_EX_JIIC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionExOperations), "GetLogonTokenEx", new Type[]{typeof(System.String), Type.GetType("System.Int32"), Type.GetType("System.Int32"), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			GET_PASSWORD_EXPIRY_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "GetPasswordExpiry", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder)});
			GET_SECONDARY_CREDENTIAL_JC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "GetSecondaryCredential", new Type[]{typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			GET_USER_INFO_CCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "GetUserInfo", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			GET_V7LOGON_TOKEN_JC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "GetV7LogonToken", new Type[]{typeof(System.String), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder)});
			// The array type BatchInChunk[] must be given exactly, because the lookup matches by
			// parameter types.
			PROCESS_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionBatchOperations), "Process", new Type[]{typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[]), typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHolder)});
			RELEASE_TOKEN_B = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "ReleaseToken", new Type[]{typeof(byte[])});
			RELEASE_TOKEN_EX_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionExOperations), "ReleaseTokenEx", new Type[]{typeof(System.String)});
			SET_SECONDARY_CREDENTIAL_JJ = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "SetSecondaryCredential", new Type[]{typeof(System.String), typeof(System.String)});
			// A null type list is used for parameterless methods; the matching proxy methods also
			// pass null arguments.
			USER_LOGOFF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "UserLogoff", null);
			// Methods of the CORBA Object interface are resolved on that interface type, not on
			// the session interfaces.
			_CREATE_REQUEST_CJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue)});
			_CREATE_REQUEST_CJCCCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_create_request", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Context), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NVList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.NamedValue), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ExceptionList), typeof(BusinessObjects.ThirdParty.OMG.CORBA.ContextList)});
			_DUPLICATE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_duplicate", null);
			_GET_DOMAIN_MANAGERS = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_domain_managers", null);
			_GET_INTERFACE_DEF = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_interface_def", null);
			_GET_POLICY_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_get_policy", new Type[]{Type.GetType("System.Int32")});
			_HASH_I = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_hash", new Type[]{Type.GetType("System.Int32")});
			_IS_A_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_a", new Type[]{typeof(System.String)});
			_IS_EQUIVALENT_C = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_is_equivalent", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object)});
			_NON_EXISTENT = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_non_existent", null);
			_RELEASE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_release", null);
			_REQUEST_J = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_request", new Type[]{typeof(System.String)});
			_SET_POLICY_OVERRIDE_CC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.ThirdParty.OMG.CORBA.Object), "_set_policy_override", new Type[]{typeof(BusinessObjects.ThirdParty.OMG.CORBA.Policy[]), typeof(BusinessObjects.ThirdParty.OMG.CORBA.SetOverrideType)});
			// free is looked up on SessionOperations even though it sits among the CORBA Object
			// lookups here.
			FREE = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "free", null);
			// Assignment order differs from declaration order. Each assignment is independent, so
			// the order does not change any handle.
			ADM_GET_USER_ID_JJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "AdmGetUserId", new Type[]{typeof(System.String), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			ADM_GET_USER_NAME_JJCC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "AdmGetUserName", new Type[]{typeof(System.String), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			ADM_VALIDATE_GROUP_JJC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "AdmValidateGroup", new Type[]{typeof(System.String), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			ADM_VALIDATE_USER_JJC = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "AdmValidateUser", new Type[]{typeof(System.String), typeof(System.String), typeof(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder)});
			CHANGE_PASSWORD_JJ = BusinessObjects.Enterprise.OcaFramework.ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations), "ChangePassword", new Type[]{typeof(System.String), typeof(System.String)});
		}
	}
}
