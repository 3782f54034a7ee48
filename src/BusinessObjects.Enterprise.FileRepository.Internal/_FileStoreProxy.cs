/*
 * Forwards FileStore file operations and the standard CORBA object operations to an IProxyHandler.
 * Each method packs its arguments into an object array, hands the handler the matching cached
 * MethodInfo, that array and the current context dictionary, and casts the returned object back to
 * the declared return type. The MethodInfo table is built once at type initialization and is only
 * read afterwards. The context dictionary is the only mutable state and is shared by every call on
 * one instance, so replacing it through Context changes what later calls send. Failures are
 * rethrown: most FileStore operations let oca_abuse pass unchanged, and anything else is rethrown
 * typed as SystemException.
 */
using System;
using System.Collections;
using System.Reflection;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;
using BusinessObjects.Enterprise.OcaFramework.Oca.FileStore;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
namespace BusinessObjects.Enterprise.FileRepository.Internal 
{
	///<summary>
	///<p>_FileStoreProxy is the Proxy that talks to the corresponding Server object.</p>
	///</summary>
	internal class _FileStoreProxy : FileStoreOperations, Object, IDLEntity {
		/// <summary>
		/// Each field is resolved once, during type initialization, by ProxyHelper.method from the
		/// declaring type, the operation name and the exact parameter types. The resolved
		/// MethodInfo is what tells the handler which operation a call means. The name and
		/// parameter list must therefore match the interface method exactly, and each overload
		/// needs its own field, as with the two _create_request signatures.
		/// </summary>
		private static readonly MethodInfo _CREATE_REQUEST_CJCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(string), typeof(NVList), typeof(NamedValue)});
		private static readonly MethodInfo _CREATE_REQUEST_CJCCCC = ProxyHelper.method(typeof(Object), "_create_request", new Type[] {typeof(Context), typeof(string), typeof(NVList), typeof(NamedValue), typeof(ExceptionList), typeof(ContextList)});
		/// <summary>
		/// A null type array is used for operations that take no parameters.
		/// </summary>
		private static readonly MethodInfo _DUPLICATE = ProxyHelper.method(typeof(Object), "_duplicate", null);
		private static readonly MethodInfo _GET_DOMAIN_MANAGERS = ProxyHelper.method(typeof(Object), "_get_domain_managers", null);
		private static readonly MethodInfo _GET_INTERFACE_DEF = ProxyHelper.method(typeof(Object), "_get_interface_def", null);
		/// <summary>
		/// Type.GetType("System.Int32") names the same type as typeof(int), so this selects the
		/// _get_policy(int) overload.
		/// </summary>
		private static readonly MethodInfo _GET_POLICY_I = ProxyHelper.method(typeof(Object), "_get_policy", new Type[] {Type.GetType("System.Int32")});
		private static readonly MethodInfo _HASH_I = ProxyHelper.method(typeof(Object), "_hash", new Type[] {Type.GetType("System.Int32")});
		private static readonly MethodInfo _IS_A_J = ProxyHelper.method(typeof(Object), "_is_a", new Type[] {typeof(string)});
		private static readonly MethodInfo _IS_EQUIVALENT_C = ProxyHelper.method(typeof(Object), "_is_equivalent", new Type[] {typeof(Object)});
		private static readonly MethodInfo _NON_EXISTENT = ProxyHelper.method(typeof(Object), "_non_existent", null);
		private static readonly MethodInfo _RELEASE = ProxyHelper.method(typeof(Object), "_release", null);
		private static readonly MethodInfo _REQUEST_J = ProxyHelper.method(typeof(Object), "_request", new Type[] {typeof(string)});
		private static readonly MethodInfo _SET_POLICY_OVERRIDE_CC = ProxyHelper.method(typeof(Object), "_set_policy_override", new Type[] {typeof(Policy[]), typeof(SetOverrideType)});
		/// <summary>
		/// From here the fields describe FileStoreOperations members rather than members of the
		/// CORBA Object interface.
		/// </summary>
		private static readonly MethodInfo BYTES = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "bytes", null);
		private static readonly MethodInfo CHECKOUT_JD = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "checkout", new Type[] {typeof(string), Type.GetType("System.Double")});
		private static readonly MethodInfo COPY_JJB = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "copy", new Type[] {typeof(string), typeof(string), Type.GetType("System.Boolean")});
		private static readonly MethodInfo COUNTS = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "counts", null);
		private static readonly MethodInfo DISK_USAGE_INFO_CCC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "diskUsageInfo", new Type[] {typeof(DoubleHolder), typeof(DoubleHolder), typeof(DoubleHolder)});
		private static readonly MethodInfo EXISTS_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "exists", new Type[] {typeof(string)});
		private static readonly MethodInfo FREE = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "free", null);
		private static readonly MethodInfo FREE_LOCAL_FILE_READER_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "freeLocalFileReader", new Type[] {typeof(string)});
		private static readonly MethodInfo FREE_LOCAL_FILE_WRITER_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "freeLocalFileWriter", new Type[] {typeof(string)});
		/// <summary>
		/// The operation is looked up under the name "get_Renamed", the same name the proxy method
		/// below uses, not under "get".
		/// </summary>
		private static readonly MethodInfo GET_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "get_Renamed", new Type[] {typeof(string)});
		private static readonly MethodInfo GET_LAST_MODIFIED_TIME_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getLastModifiedTime", new Type[] {typeof(string)});
		private static readonly MethodInfo GET_LOCAL_HOSTNAME = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getLocalHostname", null);
		private static readonly MethodInfo GET_LOGICAL_NAME = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getLogicalName", null);
		private static readonly MethodInfo GET_ROOT_PATH = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getRootPath", null);
		private static readonly MethodInfo GET_SCHEMA = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getSchema", null);
		private static readonly MethodInfo GET_TEMP_PATH = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getTempPath", null);
		private static readonly MethodInfo GET_VERSION = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "getVersion", null);
		private static readonly MethodInfo IS_DIR_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "isDir", new Type[] {typeof(string)});
		private static readonly MethodInfo IS_FILE_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "isFile", new Type[] {typeof(string)});
		private static readonly MethodInfo LISTING_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "listing", new Type[] {typeof(string)});
		private static readonly MethodInfo MANAGE_LOCAL_FILE_READER_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "manageLocalFileReader", new Type[] {typeof(string)});
		private static readonly MethodInfo MANAGE_LOCAL_FILE_WRITER_JJB = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "manageLocalFileWriter", new Type[] {typeof(string), typeof(string), Type.GetType("System.Boolean")});
		/// <summary>
		/// The StringHolder parameter type is part of the signature used to find the put method, so
		/// it must match the interface declaration.
		/// </summary>
		private static readonly MethodInfo PUT_JDC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "put", new Type[] {typeof(string), Type.GetType("System.Double"), typeof(StringHolder)});
		private static readonly MethodInfo PUT_UNIQUE_JJJDC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "putUnique", new Type[] {typeof(string), typeof(string), typeof(string), Type.GetType("System.Double"), typeof(StringHolder)});
		private static readonly MethodInfo REMOVE_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "remove", new Type[] {typeof(string)});
		private static readonly MethodInfo SET_LAST_MODIFIED_TIME_JC = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "setLastModifiedTime", new Type[] {typeof(string), typeof(Int64sWire)});
		private static readonly MethodInfo SIZE_J = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "size", new Type[] {typeof(string)});
		private static readonly MethodInfo SUB_COUNTS_JB = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "subCounts", new Type[] {typeof(string), Type.GetType("System.Boolean")});
		private static readonly MethodInfo VERSION_INFO = ProxyHelper.method(typeof(BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreOperations), "versionInfo", null);
		/// <summary>
		/// Receives every call made through this proxy; it is set only by the constructors and
		/// never replaced.
		/// </summary>
		private IProxyHandler m_handler;
		/// <summary>
		/// Passed unchanged as the third argument of every invoke call, so all operations on one
		/// proxy share whatever dictionary is current at call time.
		/// </summary>
		private IDictionary m_context;
		/// <summary>
		/// Setting this swaps the dictionary for all later calls on this instance. The assignment
		/// does not copy the dictionary, so later changes to the caller's dictionary also show up
		/// in later calls.
		/// </summary>
		public virtual IDictionary Context { get{
			return m_context; } set {
			m_context = value;
		}}
		/// <summary>
		/// Shows the pattern every parameterless string operation follows: invoke with a null
		/// argument array, then cast the result to string. A null result passes through the
		/// reference cast as null.
		/// </summary>
		public virtual string getLocalHostname() {
			try {
				// Passing null rather than an empty array matches the null parameter-type list
				// used when GET_LOCAL_HOSTNAME was resolved.
				object ret = m_handler.invoke(GET_LOCAL_HOSTNAME, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual string getLogicalName() {
			try {
				object ret = m_handler.invoke(GET_LOGICAL_NAME, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual string getRootPath() {
			try {
				object ret = m_handler.invoke(GET_ROOT_PATH, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The result is unboxed, so the handler must return a boxed float; a boxed value of
		/// another numeric type, or null, cannot be unboxed to float.
		/// </summary>
		public virtual float getSchema() {
			try {
				object ret = m_handler.invoke(GET_SCHEMA, null, m_context);
				return (float)(float)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual string getTempPath() {
			try {
				object ret = m_handler.invoke(GET_TEMP_PATH, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual string getVersion() {
			try {
				object ret = m_handler.invoke(GET_VERSION, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}

		/// <summary>
		/// Uses IProxyHandler_Fields.NO_CONTEXT as the starting context, so calls carry that value
		/// until Context is assigned.
		/// </summary>
		internal _FileStoreProxy(IProxyHandler handler) {
			m_handler = handler;
			m_context = IProxyHandler_Fields.NO_CONTEXT;
		}
		/// <summary>
		/// Stores the given dictionary reference as is, with no null check or copy; it becomes the
		/// shared context for all calls.
		/// </summary>
		internal _FileStoreProxy(IProxyHandler handler, IDictionary context) {
			m_handler = handler;
			m_context = context;
		}
		/// <summary>
		/// The CORBA Object operations have only the general catch clause, so every failure from
		/// them is rethrown typed as SystemException.
		/// </summary>
		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3) {
			// Arguments go into the array in declaration order, which must line up with the
			// parameter types used to resolve _CREATE_REQUEST_CJCC.
			object[] _p = new object[]{p0, p1, p2, p3};
			try {
				object ret = m_handler.invoke(_CREATE_REQUEST_CJCC, _p, m_context);
				return (Request)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Uses a separate MethodInfo from the four-argument overload; sending the wrong one would
		/// make the handler see a different arity than the array holds.
		/// </summary>
		public virtual Request _create_request(Context p0, string p1, NVList p2, NamedValue p3, ExceptionList p4, ContextList p5) {
			object[] _p = new object[]{p0, p1, p2, p3, p4, p5};
			try {
				object ret = m_handler.invoke(_CREATE_REQUEST_CJCCCC, _p, m_context);
				return (Request)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The returned object is whatever the handler produces, cast to the CORBA Object type; a
		/// null result stays null.
		/// </summary>
		public virtual Object _duplicate() {
			try {
				object ret = m_handler.invoke(_DUPLICATE, null, m_context);
				return (Object)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual DomainManager[] _get_domain_managers() {
			try {
				object ret = m_handler.invoke(_GET_DOMAIN_MANAGERS, null, m_context);
				return (DomainManager[])ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual Object _get_interface_def() {
			try {
				object ret = m_handler.invoke(_GET_INTERFACE_DEF, null, m_context);
				return (Object)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The int argument is boxed into the array; the handler receives it as an object.
		/// </summary>
		public virtual Policy _get_policy(int p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(_GET_POLICY_I, _p, m_context);
				return (Policy)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Both the argument and the result are boxed ints; a null result cannot be unboxed and
		/// would fail inside the try.
		/// </summary>
		public virtual int _hash(int p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(_HASH_I, _p, m_context);
				return (int)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The handler must return a boxed bool; that value is unboxed and returned directly.
		/// </summary>
		public virtual bool _is_a(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(_IS_A_J, _p, m_context);
				return (bool)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual bool _is_equivalent(Object p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(_IS_EQUIVALENT_C, _p, m_context);
				return (bool)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual bool _non_existent() {
			try {
				object ret = m_handler.invoke(_NON_EXISTENT, null, m_context);
				return (bool)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The handler's return value is assigned but never read, since this operation has no
		/// result.
		/// </summary>
		public virtual void _release() {
			try {
				object ret = m_handler.invoke(_RELEASE, null, m_context);
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual Request _request(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(_REQUEST_J, _p, m_context);
				return (Request)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The Policy array and override type are placed into the argument array in that order,
		/// matching _SET_POLICY_OVERRIDE_CC.
		/// </summary>
		public virtual Object _set_policy_override(Policy[] p0, SetOverrideType p1) {
			object[] _p = new object[]{p0, p1};
			try {
				object ret = m_handler.invoke(_SET_POLICY_OVERRIDE_CC, _p, m_context);
				return (Object)ret;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The handler's result is cast to Int64sWire with no conversion step; a null result comes
		/// back as null.
		/// </summary>
		public virtual Int64sWire bytes() {
			try {
				object ret = m_handler.invoke(BYTES, null, m_context);
				return (Int64sWire)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The double argument is boxed alongside the path string, and the handler's result is cast
		/// to FileSeqWriter.
		/// </summary>
		public virtual FileSeqWriter checkout(string p0, double p1) {
			object[] _p = new object[]{p0, p1};
			try {
				object ret = m_handler.invoke(CHECKOUT_JD, _p, m_context);
				return (FileSeqWriter)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// A void operation: both strings and the boolean are forwarded and the handler's result is
		/// discarded.
		/// </summary>
		public virtual void copy(string p0, string p1, bool p2) {
			object[] _p = new object[]{p0, p1, p2};
			try {
				object ret = m_handler.invoke(COPY_JJB, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The handler must return a boxed int; any other boxed type fails the unboxing and is
		/// rethrown through the general clause.
		/// </summary>
		public virtual int counts() {
			try {
				object ret = m_handler.invoke(COUNTS, null, m_context);
				return (int)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The three holder objects are placed into the array by reference, so any value the
		/// handler sets on them during the call is visible to the caller through the same holder
		/// instances.
		/// </summary>
		public virtual void diskUsageInfo(DoubleHolder p0, DoubleHolder p1, DoubleHolder p2) {
			object[] _p = new object[]{p0, p1, p2};
			try {
				object ret = m_handler.invoke(DISK_USAGE_INFO_CCC, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// For example, exists("a/b") builds {"a/b"}, calls invoke(EXISTS_J, {"a/b"}, m_context),
		/// and unboxes the result, so a boxed true returns true.
		/// </summary>
		public virtual bool exists(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(EXISTS_J, _p, m_context);
				return (bool)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Unlike the other FileStore operations, free has only the general catch clause, so every
		/// failure from it goes through the SystemException cast.
		/// </summary>
		public virtual void free() {
			try {
				object ret = m_handler.invoke(FREE, null, m_context);
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Forwards the single string argument and discards the handler's result.
		/// </summary>
		public virtual void freeLocalFileReader(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(FREE_LOCAL_FILE_READER_J, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual void freeLocalFileWriter(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(FREE_LOCAL_FILE_WRITER_J, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The handler's result is cast to FileSeqReader, whereas put, putUnique and checkout cast
		/// theirs to FileSeqWriter.
		/// </summary>
		public virtual FileSeqReader get_Renamed(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(GET_J, _p, m_context);
				return (FileSeqReader)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Returns the handler's Int64sWire as is; setLastModifiedTime accepts the same type.
		/// </summary>
		public virtual Int64sWire getLastModifiedTime(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(GET_LAST_MODIFIED_TIME_J, _p, m_context);
				return (Int64sWire)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// isDir and isFile use separate MethodInfo entries, so each answer comes from its own
		/// handler call.
		/// </summary>
		public virtual bool isDir(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(IS_DIR_J, _p, m_context);
				return (bool)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		public virtual bool isFile(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(IS_FILE_J, _p, m_context);
				return (bool)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The result is cast to a FileProp array without copying, so the caller gets the same
		/// array instance the handler returned.
		/// </summary>
		public virtual FileProp[] listing(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(LISTING_J, _p, m_context);
				return (FileProp[])ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Forwards the single string argument and returns the handler's string result, which may
		/// be null.
		/// </summary>
		public virtual string manageLocalFileReader(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(MANAGE_LOCAL_FILE_READER_J, _p, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Arguments are packed in the order string, string, bool, matching the types used to
		/// resolve MANAGE_LOCAL_FILE_WRITER_JJB.
		/// </summary>
		public virtual string manageLocalFileWriter(string p0, string p1, bool p2) {
			object[] _p = new object[]{p0, p1, p2};
			try {
				object ret = m_handler.invoke(MANAGE_LOCAL_FILE_WRITER_JJB, _p, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The StringHolder is passed by reference like the holders in diskUsageInfo, so a value
		/// the handler stores in it is visible to the caller after the writer is returned.
		/// </summary>
		public virtual FileSeqWriter put(string p0, double p1, StringHolder p2) {
			object[] _p = new object[]{p0, p1, p2};
			try {
				object ret = m_handler.invoke(PUT_JDC, _p, m_context);
				return (FileSeqWriter)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The five arguments keep their declared order, three strings, then the boxed double, then
		/// the holder, because the handler receives them by position.
		/// </summary>
		public virtual FileSeqWriter putUnique(string p0, string p1, string p2, double p3, StringHolder p4) {
			object[] _p = new object[]{p0, p1, p2, p3, p4};
			try {
				object ret = m_handler.invoke(PUT_UNIQUE_JJJDC, _p, m_context);
				return (FileSeqWriter)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// A void operation: the path argument is forwarded and the handler's result is discarded.
		/// </summary>
		public virtual void remove(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(REMOVE_J, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The Int64sWire value travels in the argument array as an object reference next to the
		/// path string.
		/// </summary>
		public virtual void setLastModifiedTime(string p0, Int64sWire p1) {
			object[] _p = new object[]{p0, p1};
			try {
				object ret = m_handler.invoke(SET_LAST_MODIFIED_TIME_JC, _p, m_context);
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// Returns the handler's Int64sWire result unchanged; bytes uses the same return type.
		/// </summary>
		public virtual Int64sWire size(string p0) {
			object[] _p = new object[]{p0};
			try {
				object ret = m_handler.invoke(SIZE_J, _p, m_context);
				return (Int64sWire)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The boolean flag is boxed next to the path, and the handler must return a boxed int for
		/// the unboxing to succeed.
		/// </summary>
		public virtual int subCounts(string p0, bool p1) {
			object[] _p = new object[]{p0, p1};
			try {
				object ret = m_handler.invoke(SUB_COUNTS_JB, _p, m_context);
				return (int)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
		/// <summary>
		/// The last FileStore operation; like getVersion it takes no arguments and returns the
		/// handler's result cast to string.
		/// </summary>
		public virtual string versionInfo() {
			try {
				object ret = m_handler.invoke(VERSION_INFO, null, m_context);
				return (string)ret;
			}
			catch(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse ex) {
				throw ex;
			}
			catch(System.Exception ex) {
				throw (System.SystemException)ex;
			}
		}
	}
}
