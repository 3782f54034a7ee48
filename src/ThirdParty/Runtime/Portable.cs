// CORBA runtime: the portable layer between generated stubs/skeletons and the ORB.
namespace BusinessObjects.ThirdParty.OMG.CORBA.portable
{
	using BusinessObjects.ThirdParty.OMG.CORBA;

	/// <summary>
	/// Marker with no members; IDL-derived types such as CompletionStatus, TypeCode and
	/// StructMember carry it.
	/// </summary>
	public interface IDLEntity
	{
	}

	/// <summary>
	/// Contract for a value that moves itself to and from streams and reports its type code.
	/// </summary>
	public interface Streamable
	{
		void _read(InputStream istream);
		void _write(OutputStream ostream);
		TypeCode _type();
	}

	/// <summary>
	/// Handed to a servant's _invoke. Each call returns a stream that already holds a reply header,
	/// with NO_EXCEPTION or USER_EXCEPTION status, ready for the result or exception body.
	/// </summary>
	public interface ResponseHandler
	{
		OutputStream createReply();
		OutputStream createExceptionReply();
	}

	/// <summary>
	/// dispatch casts every servant to this interface. The stream it returns is sent back only when
	/// the request expects a response.
	/// </summary>
	public interface InvokeHandler
	{
		OutputStream _invoke(string method, InputStream input, ResponseHandler handler);
	}

	public class ServantObject
	{
		public object servant;
	}

	// A user exception came back; the stream stands at its repository id.
	public class ApplicationException : System.Exception
	{
		private string id_;
		private InputStream ins_;

		/// <summary>
		/// Passing id to the base makes the exception's Message the repository id.
		/// </summary>
		public ApplicationException(string id, InputStream ins) : base(id)
		{
			id_ = id;
			ins_ = ins;
		}

		public virtual string Id
		{
			get { return id_; }
		}

		public virtual InputStream InputStream
		{
			get { return ins_; }
		}
	}

	// The request must be sent again (the target moved).
	public class RemarshalException : System.Exception
	{
	}

	/// <summary>
	/// ObjectImpl forwards each call here and passes itself as self, so one delegate can serve many
	/// references.
	/// </summary>
	public abstract class Delegate
	{
		public abstract bool is_a(Object self, string repository_id);
		public abstract bool non_existent(Object self);
		public abstract bool is_equivalent(Object self, Object rhs);
		public abstract int hash(Object self, int max);
		public abstract Policy get_policy(Object self, int policy_type);
		public abstract Object set_policy_override(Object self, Policy[] policies, SetOverrideType set_add);
		public abstract OutputStream request(Object self, string operation, bool responseExpected);
		public abstract InputStream invoke(Object self, OutputStream output);
		public abstract void releaseReply(Object self, InputStream input);
		public abstract bool is_local(Object self);
		public abstract ServantObject servant_preinvoke(Object self, string operation, System.Type expectedType);
		public abstract void servant_postinvoke(Object self, ServantObject servant);
	}

	public abstract class ObjectImpl : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		/// <summary>
		/// Null until _set_delegate is called. Every forwarding method below needs it set.
		/// </summary>
		private Delegate delegate_;

		public abstract string[] _ids();

		public virtual Delegate _get_delegate()
		{
			// A stub used before a delegate is attached fails with BAD_OPERATION instead of a
			// NullReferenceException.
			if (delegate_ == null)
				throw new BAD_OPERATION("The delegate has not been set!");
			return delegate_;
		}

		public virtual void _set_delegate(Delegate d)
		{
			delegate_ = d;
		}

		public virtual bool _is_a(string repositoryIdentifier) { return _get_delegate().is_a(this, repositoryIdentifier); }
		public virtual bool _non_existent() { return _get_delegate().non_existent(this); }
		public virtual bool _is_equivalent(BusinessObjects.ThirdParty.OMG.CORBA.Object other) { return _get_delegate().is_equivalent(this, other); }
		public virtual int _hash(int maximum) { return _get_delegate().hash(this, maximum); }
		/// <summary>
		/// No reference counting: duplicating returns the same instance and releasing does nothing.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _duplicate() { return this; }
		public virtual void _release() {}
		public virtual Policy _get_policy(int policy_type) { return _get_delegate().get_policy(this, policy_type); }
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _set_policy_override(Policy[] policies, SetOverrideType set_add) { return _get_delegate().set_policy_override(this, policies, set_add); }
		public virtual OutputStream _request(string operation, bool responseExpected) { return _get_delegate().request(this, operation, responseExpected); }
		public virtual InputStream _invoke(OutputStream output) { return _get_delegate().invoke(this, output); }
		public virtual void _releaseReply(InputStream input) { _get_delegate().releaseReply(this, input); }
		public virtual bool _is_local() { return _get_delegate().is_local(this); }
		public virtual ServantObject _servant_preinvoke(string operation, System.Type expectedType) { return _get_delegate().servant_preinvoke(this, operation, expectedType); }
		public virtual void _servant_postinvoke(ServantObject servant) { _get_delegate().servant_postinvoke(this, servant); }
		/// <summary>
		/// Dynamic invocation, domain managers and interface definitions are not offered; each
		/// throws NO_IMPLEMENT.
		/// </summary>
		public virtual Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result) { throw new NO_IMPLEMENT(); }
		public virtual Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result, ExceptionList exclist, ContextList ctxlist) { throw new NO_IMPLEMENT(); }
		public virtual DomainManager[] _get_domain_managers() { throw new NO_IMPLEMENT(); }
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object _get_interface_def() { throw new NO_IMPLEMENT(); }
		public virtual Request _request(string operation) { throw new NO_IMPLEMENT(); }

		public override string ToString()
		{
			// Reads the field directly instead of calling _get_delegate, so printing an unattached
			// stub does not throw.
			return delegate_ == null ? base.ToString() : delegate_.ToString();
		}
	}
}
