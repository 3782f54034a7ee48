// CORBA runtime: system exceptions and their completion status.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	/// <summary>
	/// Deriving from System.SystemException means a catch of System.Exception also takes these,
	/// which is why dispatch catches this type first.
	/// </summary>
	public abstract class SystemException : System.SystemException
	{
		/// <summary>
		/// minor and completed are written into system exception replies and read back by create.
		/// </summary>
		public int minor;
		public CompletionStatus completed;

		protected SystemException(string reason, int minor, CompletionStatus completed) : base(reason)
		{
			this.minor = minor;
			this.completed = completed;
		}

		public override string ToString()
		{
			// Example: MARSHAL with reason "x", minor 4, COMPLETED_NO prints
			// "BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL: x minor code: 4 completed:
			// COMPLETED_NO". A null status prints "?".
			return GetType().FullName + ": " + Message + " minor code: " + minor + " completed: " + (completed == null ? "?" : completed.ToString());
		}

		// Builds the exception a GIOP reply names ("IDL:omg.org/CORBA/X:1.0"), UNKNOWN for a name this runtime lacks.
		internal static SystemException create(string id, int minor, CompletionStatus completed)
		{
			// The prefix is 18 characters. For "IDL:omg.org/CORBA/MARSHAL:1.0" the last colon is
			// at index 25, so Substring(18, 7) gives "MARSHAL". An id without the prefix gives "",
			// which names no type.
			string name = id.StartsWith("IDL:omg.org/CORBA/") ? id.Substring(18, id.LastIndexOf(':') - 18) : "";
			System.Type t = typeof(SystemException).Assembly.GetType("BusinessObjects.ThirdParty.OMG.CORBA." + name);
			// The type check also turns a name such as CompletionStatus, which exists here but is
			// no system exception, into UNKNOWN.
			if (t == null || !typeof(SystemException).IsAssignableFrom(t))
				return new UNKNOWN(id, minor, completed);
			// Needs the (string, int, CompletionStatus) constructor that each subclass below
			// declares. The reason is left empty because replies carry none.
			return (SystemException) System.Activator.CreateInstance(t, new object[] {"", minor, completed});
		}

		internal string repositoryId()
		{
			// The inverse of create: MARSHAL gives "IDL:omg.org/CORBA/MARSHAL:1.0". Only the short
			// type name is used, so a subclass must keep the CORBA name.
			return "IDL:omg.org/CORBA/" + GetType().Name + ":1.0";
		}
	}

	/// <summary>
	/// An enum as a class: the constructor is private, so the three static instances are the only
	/// values and can be compared by reference.
	/// </summary>
	public class CompletionStatus : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public const int _COMPLETED_YES = 0;
		public const int _COMPLETED_NO = 1;
		public const int _COMPLETED_MAYBE = 2;
		public static readonly CompletionStatus COMPLETED_YES = new CompletionStatus(_COMPLETED_YES);
		public static readonly CompletionStatus COMPLETED_NO = new CompletionStatus(_COMPLETED_NO);
		public static readonly CompletionStatus COMPLETED_MAYBE = new CompletionStatus(_COMPLETED_MAYBE);
		private int value_;

		private CompletionStatus(int value_Renamed)
		{
			value_ = value_Renamed;
		}

		public int value_Renamed()
		{
			return value_;
		}

		/// <summary>
		/// Maps a wire value back to the shared instance. Anything outside 0..2, say 3, throws
		/// BAD_PARAM.
		/// </summary>
		public static CompletionStatus from_int(int value_Renamed)
		{
			switch (value_Renamed)
			{
				case _COMPLETED_YES: return COMPLETED_YES;
				case _COMPLETED_NO: return COMPLETED_NO;
				case _COMPLETED_MAYBE: return COMPLETED_MAYBE;
			}
			throw new BAD_PARAM();
		}

		public override string ToString()
		{
			// Only 0, 1 and 2 can exist, so the last branch means 2.
			return value_ == 0 ? "COMPLETED_YES" : value_ == 1 ? "COMPLETED_NO" : "COMPLETED_MAYBE";
		}
	}

	public class CompletionStatusHelper
	{
		/// <summary>
		/// Built on first use from ORB.init() and then reused.
		/// </summary>
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
				typeCode_ = ORB.init().create_enum_tc(id(), "CompletionStatus", new string[] {"COMPLETED_YES", "COMPLETED_NO", "COMPLETED_MAYBE"});
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:omg.org/CORBA/CompletionStatus:1.0";
		}
	}

	public class BAD_OPERATION : SystemException
	{
		/// <summary>
		/// Each subclass has the same four constructors. The shorter ones default to minor 0 and
		/// COMPLETED_NO.
		/// </summary>
		public BAD_OPERATION() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_OPERATION(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_OPERATION(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public BAD_OPERATION(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class MARSHAL : SystemException
	{
		public MARSHAL() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public MARSHAL(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public MARSHAL(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public MARSHAL(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class BAD_PARAM : SystemException
	{
		public BAD_PARAM() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_PARAM(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_PARAM(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public BAD_PARAM(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class COMM_FAILURE : SystemException
	{
		public COMM_FAILURE() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public COMM_FAILURE(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public COMM_FAILURE(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public COMM_FAILURE(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class TRANSIENT : SystemException
	{
		public TRANSIENT() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public TRANSIENT(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public TRANSIENT(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public TRANSIENT(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class INITIALIZE : SystemException
	{
		public INITIALIZE() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public INITIALIZE(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public INITIALIZE(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public INITIALIZE(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class NO_IMPLEMENT : SystemException
	{
		public NO_IMPLEMENT() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public NO_IMPLEMENT(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public NO_IMPLEMENT(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public NO_IMPLEMENT(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class BAD_INV_ORDER : SystemException
	{
		public BAD_INV_ORDER() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_INV_ORDER(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public BAD_INV_ORDER(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public BAD_INV_ORDER(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}

	public class NO_MEMORY : SystemException
	{
		public NO_MEMORY() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public NO_MEMORY(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public NO_MEMORY(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public NO_MEMORY(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}



	public class INV_OBJREF : SystemException
	{
		public INV_OBJREF() : base("", 0, CompletionStatus.COMPLETED_NO) {}
		public INV_OBJREF(string reason) : base(reason, 0, CompletionStatus.COMPLETED_NO) {}
		public INV_OBJREF(int minor, CompletionStatus completed) : base("", minor, completed) {}
		public INV_OBJREF(string reason, int minor, CompletionStatus completed) : base(reason, minor, completed) {}
	}



}
