// CORBA runtime: object references, policies, holders and the DII types named in Object's signature.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	public interface Object
	{
		Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result);
		Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result, ExceptionList exclist, ContextList ctxlist);
		Object _duplicate();
		DomainManager[] _get_domain_managers();
		Object _get_interface_def();
		Policy _get_policy(int policy_type);
		int _hash(int maximum);
		bool _is_a(string repositoryIdentifier);
		bool _is_equivalent(Object other);
		bool _non_existent();
		void _release();
		Request _request(string operation);
		Object _set_policy_override(Policy[] policies, SetOverrideType set_add);
	}

	// An object that lives only in this process: no reference to it leaves it.
	public abstract class LocalObject : Object
	{
		public virtual string[] _ids()
		{
			// No ids, so _is_a is false for every id unless a subclass overrides _ids.
			return new string[0];
		}

		public virtual bool _is_a(string repositoryIdentifier)
		{
			return System.Array.IndexOf(_ids(), repositoryIdentifier) >= 0;
		}

		/// <summary>
		/// There is no reference counting: duplicate returns the same instance and release does
		/// nothing.
		/// </summary>
		public virtual Object _duplicate() { return this; }
		public virtual void _release() {}
		public virtual bool _non_existent() { return false; }
		public virtual bool _is_equivalent(Object other) { return ReferenceEquals(this, other); }
		/// <summary>
		/// The identity hash is masked to non-negative and reduced modulo maximum+1, which gives 0
		/// to maximum. A hash of 25 with maximum 9 gives 5.
		/// </summary>
		public virtual int _hash(int maximum) { return (System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this) & 0x7fffffff) % (maximum + 1); }
		public virtual Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result) { throw new NO_IMPLEMENT(); }
		public virtual Request _create_request(Context ctx, string operation, NVList arg_list, NamedValue result, ExceptionList exclist, ContextList ctxlist) { throw new NO_IMPLEMENT(); }
		public virtual DomainManager[] _get_domain_managers() { throw new NO_IMPLEMENT(); }
		public virtual Object _get_interface_def() { throw new NO_IMPLEMENT(); }
		public virtual Policy _get_policy(int policy_type) { throw new NO_IMPLEMENT(); }
		public virtual Request _request(string operation) { throw new NO_IMPLEMENT(); }
		public virtual Object _set_policy_override(Policy[] policies, SetOverrideType set_add) { throw new NO_IMPLEMENT(); }
	}

	public interface PolicyOperations
	{
		int policy_type();
		Policy copy();
		void destroy();
	}

	public interface Policy : PolicyOperations, Object, IDLEntity
	{
	}

	public class PolicyHelper
	{
		public static string id()
		{
			return "IDL:omg.org/CORBA/Policy:1.0";
		}

		public static TypeCode type()
		{
			return ORB.init().create_interface_tc(id(), "Policy");
		}

		public static Policy narrow(Object val)
		{
			// A null passes through. Anything that is not already a Policy throws BAD_PARAM, and
			// no remote _is_a check is made.
			if (val == null || val is Policy)
				return (Policy) val;
			throw new BAD_PARAM();
		}

		public static Policy read(InputStream in_Renamed)
		{
			return narrow(in_Renamed.read_Object());
		}

		public static void write(OutputStream out_Renamed, Policy val)
		{
			// Goes through ORB_impl.ior. A null policy writes the null IOR, while a Policy_impl,
			// being local, throws MARSHAL.
			out_Renamed.write_Object(val);
		}
	}

	public class PolicyTypeHelper
	{
		public static int read(InputStream in_Renamed)
		{
			// The policy type travels as a CDR ulong and is kept in a C# int.
			return in_Renamed.read_ulong();
		}

		public static void write(OutputStream out_Renamed, int val)
		{
			out_Renamed.write_ulong(val);
		}
	}

	public interface PolicyManager : Object
	{
		void add_policy_overrides(Policy[] policies);
	}

	public class PolicyManagerHelper
	{
		public static PolicyManager narrow(Object val)
		{
			if (val == null || val is PolicyManager)
				return (PolicyManager) val;
			throw new BAD_PARAM();
		}
	}

	public class SetOverrideType : IDLEntity
	{
		/// <summary>
		/// The private constructor makes these two instances the only ones, so set_policy_override
		/// compares against ADD_OVERRIDE by reference.
		/// </summary>
		public const int _SET_OVERRIDE = 0;
		public const int _ADD_OVERRIDE = 1;
		public static readonly SetOverrideType SET_OVERRIDE = new SetOverrideType(_SET_OVERRIDE);
		public static readonly SetOverrideType ADD_OVERRIDE = new SetOverrideType(_ADD_OVERRIDE);
		private int value_;

		private SetOverrideType(int value_Renamed)
		{
			value_ = value_Renamed;
		}

		public int value_Renamed()
		{
			return value_;
		}
	}

	public class PolicyError : UserException
	{
		/// <summary>
		/// ORB_impl.create_policy throws this with reason 0 for an unknown policy type.
		/// </summary>
		public short reason;

		public PolicyError() : base("IDL:omg.org/CORBA/PolicyError:1.0")
		{
		}

		public PolicyError(short reason) : this()
		{
			this.reason = reason;
		}
	}

	public interface DomainManager : Object
	{
	}

	public abstract class Request
	{
	}

	public abstract class Context
	{
	}

	public abstract class ContextList
	{
	}

	public abstract class ExceptionList
	{
	}

	public abstract class NamedValue
	{
	}

	public class Principal
	{
		/// <summary>
		/// The name bytes are kept as given. write_Principal writes a null Principal as zero
		/// length.
		/// </summary>
		private byte[] name_;

		public Principal(byte[] name)
		{
			name_ = name;
		}

		public virtual byte[] name()
		{
			return name_;
		}
	}

	public sealed class StringHolder : Streamable
	{
		public string value_Renamed;
		public StringHolder() {}
		public StringHolder(string initial) { value_Renamed = initial; }
		public void _read(InputStream input) { value_Renamed = input.read_string(); }
		public void _write(OutputStream output) { output.write_string(value_Renamed); }
		public TypeCode _type() { return TypeCode.primitive(TCKind.tk_string); }
	}

	public sealed class IntHolder : Streamable
	{
		public int value_Renamed;
		public IntHolder() {}
		public IntHolder(int initial) { value_Renamed = initial; }
		/// <summary>
		/// A CORBA long is 32 bits, which is why an int holder reads and writes a long.
		/// </summary>
		public void _read(InputStream input) { value_Renamed = input.read_long(); }
		public void _write(OutputStream output) { output.write_long(value_Renamed); }
		public TypeCode _type() { return TypeCode.primitive(TCKind.tk_long); }
	}

	public sealed class BooleanHolder : Streamable
	{
		public bool value_Renamed;
		public BooleanHolder() {}
		public BooleanHolder(bool initial) { value_Renamed = initial; }
		public void _read(InputStream input) { value_Renamed = input.read_boolean(); }
		public void _write(OutputStream output) { output.write_boolean(value_Renamed); }
		public TypeCode _type() { return TypeCode.primitive(TCKind.tk_boolean); }
	}

	public sealed class DoubleHolder : Streamable
	{
		public double value_Renamed;
		public DoubleHolder() {}
		public DoubleHolder(double initial) { value_Renamed = initial; }
		public void _read(InputStream input) { value_Renamed = input.read_double(); }
		public void _write(OutputStream output) { output.write_double(value_Renamed); }
		public TypeCode _type() { return TypeCode.primitive(TCKind.tk_double); }
	}

	public class StringSeqHelper
	{
		/// <summary>
		/// Built on the first type() call. Building it needs ORB.init() to return an ORB.
		/// </summary>
		private static TypeCode typeCode_;

		public static void insert(Any any, string[] val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Writes the array, then loads the Any from the written bytes with the StringSeq alias
			// type code.
			any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static string[] extract(Any any)
		{
			// The Any must hold an equivalent type code, otherwise BAD_OPERATION.
			if (!any.type().equivalent(type()))
				throw new BAD_OPERATION();
			return read(any.create_input_stream());
		}

		public static TypeCode type()
		{
			if (typeCode_ == null)
				typeCode_ = ORB.init().create_alias_tc(id(), "StringSeq", ORB.init().create_sequence_tc(0, TypeCode.primitive(TCKind.tk_string)));
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:omg.org/CORBA/StringSeq:1.0";
		}

		public static string[] read(InputStream in_Renamed)
		{
			// A ulong count, then that many strings.
			string[] val = new string[in_Renamed.read_ulong()];
			for (int i = 0; i < val.Length; i++)
				val[i] = in_Renamed.read_string();
			return val;
		}

		public static void write(OutputStream out_Renamed, string[] val)
		{
			out_Renamed.write_ulong(val.Length);
			for (int i = 0; i < val.Length; i++)
				out_Renamed.write_string(val[i]);
		}
	}
}
