// Interface repository types (IDL:omg.org/CORBA/...) that the IR stubs, structs and helpers name.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	/// <summary>
	/// Declares the interface repository's operation interfaces and reference types. Stubs take
	/// over a foreign object reference's delegate so it can be used as the typed reference. Helpers
	/// build lazily cached type codes and marshal values to and from CORBA streams. Where a helper
	/// has both read and write, the two mirror each other field for field and follow the member
	/// order of its type code, so changing one means changing all three. DefinitionKind and
	/// OperationMode wrap integer values as IDL enums.
	/// </summary>
	public interface IRObjectOperations
	{
		DefinitionKind def_kind();
		void destroy();
	}
	public interface IDLTypeOperations : IRObjectOperations
	{
		TypeCode type();
	}
	public interface ContainedOperations : IRObjectOperations
	{
		string id();
		/// <summary>
		/// A read-write attribute maps to a getter and a same-named setter overload that takes the
		/// new value, as with id, name and version.
		/// </summary>
		void id(string _ob_a);
		string name();
		void name(string _ob_a);
		string version();
		void version(string _ob_a);
		Container defined_in();
		string absolute_name();
		Repository containing_repository();
		BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage.Description describe();
		void move(Container _ob_a0, string _ob_a1, string _ob_a2);
	}
	public interface TypedefDefOperations : ContainedOperations, IDLTypeOperations
	{
	}
	public interface NativeDefOperations : TypedefDefOperations
	{
	}
	// The object references; callers reach their operations through the stubs only.
	public interface IRObject : Object, IDLEntity
	{
	}
	public interface IDLType : IRObject
	{
	}
	public interface Contained : IRObject
	{
	}
	public interface Container : IRObject
	{
	}
	public interface Repository : Container
	{
	}
	public interface TypedefDef : Contained, IDLType
	{
	}
	public interface NativeDef : TypedefDef
	{
	}
	public interface OperationDef : Contained
	{
	}
	public interface ValueDef : Container, Contained, IDLType
	{
	}
	public interface ValueBoxDef : TypedefDef
	{
	}
	public interface ValueMemberDef : Contained
	{
	}

	/// <summary>
	/// _ids lists the stub's repository ids, most derived first, followed by the base interface ids
	/// it also answers to.
	/// </summary>
	internal class _IDLTypeStub : ObjectImpl, IDLType
	{
		public override string[] _ids() { return new string[] { "IDL:omg.org/CORBA/IDLType:1.0", "IDL:omg.org/CORBA/IRObject:1.0" }; }
	}
	internal class _ContainedStub : ObjectImpl, Contained
	{
		public override string[] _ids() { return new string[] { ContainedHelper.id() }; }
	}
	internal class _ContainerStub : ObjectImpl, Container
	{
		public override string[] _ids() { return new string[] { ContainerHelper.id() }; }
	}
	internal class _RepositoryStub : ObjectImpl, Repository
	{
		public override string[] _ids() { return new string[] { "IDL:omg.org/CORBA/Repository:1.0", ContainerHelper.id() }; }
	}
	internal class _OperationDefStub : ObjectImpl, OperationDef
	{
		public override string[] _ids() { return new string[] { OperationDefHelper.id(), ContainedHelper.id() }; }
	}
	internal class _ValueDefStub : ObjectImpl, ValueDef
	{
		public override string[] _ids() { return new string[] { ValueDefHelper.id(), ContainerHelper.id(), ContainedHelper.id() }; }
	}
	internal class _ValueBoxDefStub : ObjectImpl, ValueBoxDef
	{
		public override string[] _ids() { return new string[] { ValueBoxDefHelper.id(), ContainedHelper.id() }; }
	}
	internal class _ValueMemberDefStub : ObjectImpl, ValueMemberDef
	{
		public override string[] _ids() { return new string[] { ValueMemberDefHelper.id(), ContainedHelper.id() }; }
	}

	internal class ContainedHelper
	{
		private static TypeCode typeCode_;

		/// <summary>
		/// The type code is built on the first call and cached in typeCode_, so later calls return
		/// the same TypeCode. The other helpers' type() methods cache the same way.
		/// </summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
				typeCode_ = ORB.init().create_interface_tc(id(), "Contained");
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:omg.org/CORBA/Contained:1.0";
		}

		/// <summary>
		/// null, and objects that already implement Contained, come back as they are. Any other
		/// reference must be an ObjectImpl; a new stub takes over its delegate, so calls go to the
		/// same target. Otherwise the cast throws InvalidCastException.
		/// </summary>
		public static Contained read(InputStream in_Renamed)
		{
			Object obj = in_Renamed.read_Object();
			if (obj == null || obj is Contained)
				return (Contained)obj;
			_ContainedStub stub = new _ContainedStub();
			stub._set_delegate(((ObjectImpl)obj)._get_delegate());
			return stub;
		}

		public static void write(OutputStream out_Renamed, Contained val)
		{
			out_Renamed.write_Object(val);
		}
	}

	internal class IDLTypeHelper
	{
		/// <summary>
		/// Follows the same scheme as ContainedHelper.read, wrapping foreign references in an
		/// _IDLTypeStub.
		/// </summary>
		public static IDLType read(InputStream in_Renamed)
		{
			Object obj = in_Renamed.read_Object();
			if (obj == null || obj is IDLType)
				return (IDLType)obj;
			_IDLTypeStub stub = new _IDLTypeStub();
			stub._set_delegate(((ObjectImpl)obj)._get_delegate());
			return stub;
		}
	}

	internal class UnionMemberHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// The members follow the order that read and write use: name, label, type,
				// type_def. label is an any and type_def is an IDLType reference.
				typeCode_ = orb.create_struct_tc("IDL:omg.org/CORBA/UnionMember:1.0", "UnionMember", new StructMember[] { new StructMember("name", IdentifierHelper.type(), null), new StructMember("label", orb.get_primitive_tc(TCKind.tk_any), null), new StructMember("type", orb.get_primitive_tc(TCKind.tk_TypeCode), null), new StructMember("type_def", orb.create_interface_tc("IDL:omg.org/CORBA/IDLType:1.0", "IDLType"), null) });
			}
			return typeCode_;
		}

		public static UnionMember read(InputStream in_Renamed)
		{
			UnionMember result = new UnionMember();
			result.name = in_Renamed.read_string();
			result.label = in_Renamed.read_any();
			result.type = in_Renamed.read_TypeCode();
			// type_def is a reference: it is read through IDLTypeHelper's read_Object and written
			// back with write_Object, so the two sides stay symmetric.
			result.type_def = IDLTypeHelper.read(in_Renamed);
			return result;
		}

		public static void write(OutputStream out_Renamed, UnionMember val)
		{
			out_Renamed.write_string(val.name);
			out_Renamed.write_any(val.label);
			out_Renamed.write_TypeCode(val.type);
			out_Renamed.write_Object(val.type_def);
		}
	}

	internal class ContainerHelper
	{
		public static string id()
		{
			return "IDL:omg.org/CORBA/Container:1.0";
		}

		public static Container read(InputStream in_Renamed)
		{
			Object obj = in_Renamed.read_Object();
			if (obj == null || obj is Container)
				return (Container)obj;
			_ContainerStub stub = new _ContainerStub();
			stub._set_delegate(((ObjectImpl)obj)._get_delegate());
			return stub;
		}

		public static void write(OutputStream out_Renamed, Container val)
		{
			out_Renamed.write_Object(val);
		}
	}

	internal class RepositoryHelper
	{
		public static Repository read(InputStream in_Renamed)
		{
			Object obj = in_Renamed.read_Object();
			if (obj == null || obj is Repository)
				return (Repository)obj;
			_RepositoryStub stub = new _RepositoryStub();
			stub._set_delegate(((ObjectImpl)obj)._get_delegate());
			return stub;
		}
	}

	/// <summary>Enum: IDL:omg.org/CORBA/DefinitionKind:1.0</summary>
	public class DefinitionKind : IDLEntity
	{
		/// <summary>
		/// Each name's index is its enum value, from dk_none at 0 to dk_LocalInterface at 25.
		/// DefinitionKindHelper passes this array to create_enum_tc, so reordering it changes both
		/// the values and the type code.
		/// </summary>
		internal static readonly string[] names_ = { "dk_none", "dk_all", "dk_Attribute", "dk_Constant", "dk_Exception", "dk_Interface", "dk_Module", "dk_Operation", "dk_Typedef", "dk_Alias", "dk_Struct", "dk_Union", "dk_Enum", "dk_Primitive", "dk_String", "dk_Sequence", "dk_Array", "dk_Repository", "dk_Wstring", "dk_Fixed", "dk_Value", "dk_ValueBox", "dk_ValueMember", "dk_Native", "dk_AbstractInterface", "dk_LocalInterface" };
		/// <summary>
		/// This field is declared after names_ because static initializers run in text order, and
		/// names_.Length must already be set when this array is sized. Its slots fill as from_int
		/// creates instances.
		/// </summary>
		private static DefinitionKind[] values_ = new DefinitionKind[names_.Length];
		private int value_;

		private DefinitionKind(int value_Renamed)
		{
			// Registers the new instance in values_ first, so from_int finds it on later calls.
			values_[value_Renamed] = this;
			value_ = value_Renamed;
		}

		public int value_Renamed()
		{
			return value_;
		}

		/// <summary>
		/// Returns the cached instance or creates and registers one, so repeated calls with the
		/// same value return the same object. For example, from_int(17) yields the dk_Repository
		/// kind with value 17. Values below 0 or above 25 throw IndexOutOfRangeException.
		/// </summary>
		public static DefinitionKind from_int(int value_Renamed)
		{
			return values_[value_Renamed] ?? new DefinitionKind(value_Renamed);
		}
	}

	internal class DefinitionKindHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
				typeCode_ = ORB.init().create_enum_tc("IDL:omg.org/CORBA/DefinitionKind:1.0", "DefinitionKind", DefinitionKind.names_);
			return typeCode_;
		}

		public static DefinitionKind read(InputStream in_Renamed)
		{
			// Reads the ulong enum value and maps it through from_int, so an out-of-range value
			// from the stream throws there.
			return DefinitionKind.from_int(in_Renamed.read_ulong());
		}

		public static void write(OutputStream out_Renamed, DefinitionKind val)
		{
			// Writes only the integer value; the names live in the type code.
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}

	/// <summary>Enum: IDL:omg.org/CORBA/OperationMode:1.0 (OP_NORMAL, OP_ONEWAY)</summary>
	public class OperationMode : IDLEntity
	{
		public static readonly OperationMode OP_NORMAL = new OperationMode(0);
		public static readonly OperationMode OP_ONEWAY = new OperationMode(1);
		private int value_;

		private OperationMode(int value_Renamed)
		{
			value_ = value_Renamed;
		}

		public int value_Renamed()
		{
			return value_;
		}

		/// <summary>
		/// Any value other than 0 maps to OP_ONEWAY; for example, 2 gives OP_ONEWAY rather than an
		/// error.
		/// </summary>
		public static OperationMode from_int(int value_Renamed)
		{
			return value_Renamed == 0 ? OP_NORMAL : OP_ONEWAY;
		}
	}

	/// <summary>Struct: IDL:omg.org/CORBA/ParameterDescription:1.0 (mode: PARAM_IN, PARAM_OUT, PARAM_INOUT)</summary>
	public class ParameterDescription : IDLEntity
	{
		public string name;
		public TypeCode type;
		public IDLType type_def;
		/// <summary>
		/// Holds the raw ParameterMode value: 0 is PARAM_IN, 1 is PARAM_OUT and 2 is PARAM_INOUT,
		/// following the enum type code that OperationDescriptionHelper builds.
		/// </summary>
		public int mode;
	}

	/// <summary>Struct: IDL:omg.org/CORBA/ExceptionDescription:1.0</summary>
	public class ExceptionDescription : IDLEntity
	{
		public string name;
		public string id;
		public string defined_in;
		public string version;
		public TypeCode type;
	}

	/// <summary>Struct: IDL:omg.org/CORBA/AttributeDescription:1.0 (mode: ATTR_NORMAL, ATTR_READONLY)</summary>
	public class AttributeDescription : IDLEntity
	{
		public string name;
		public string id;
		public string defined_in;
		public string version;
		public TypeCode type;
		/// <summary>
		/// 0 is ATTR_NORMAL and 1 is ATTR_READONLY, following the AttributeMode type code in
		/// AttrDescriptionSeqHelper.
		/// </summary>
		public int mode;
	}

	// The string aliases of the IR: Identifier, RepositoryId, VersionSpec, ScopedName.
	internal class IdentifierHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// Identifier is only an alias of string: the type code carries the name, and read
				// and write move plain strings. RepositoryId and VersionSpec below follow the same
				// pattern.
				typeCode_ = orb.create_alias_tc("IDL:omg.org/CORBA/Identifier:1.0", "Identifier", orb.get_primitive_tc(TCKind.tk_string));
			}
			return typeCode_;
		}

		public static string read(InputStream in_Renamed)
		{
			return in_Renamed.read_string();
		}

		public static void write(OutputStream out_Renamed, string val)
		{
			out_Renamed.write_string(val);
		}
	}

	internal class RepositoryIdHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_alias_tc("IDL:omg.org/CORBA/RepositoryId:1.0", "RepositoryId", orb.get_primitive_tc(TCKind.tk_string));
			}
			return typeCode_;
		}

		public static string read(InputStream in_Renamed)
		{
			return in_Renamed.read_string();
		}

		public static void write(OutputStream out_Renamed, string val)
		{
			out_Renamed.write_string(val);
		}
	}

	internal class VersionSpecHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_alias_tc("IDL:omg.org/CORBA/VersionSpec:1.0", "VersionSpec", orb.get_primitive_tc(TCKind.tk_string));
			}
			return typeCode_;
		}

		public static string read(InputStream in_Renamed)
		{
			return in_Renamed.read_string();
		}

		public static void write(OutputStream out_Renamed, string val)
		{
			out_Renamed.write_string(val);
		}
	}

	internal class ScopedNameHelper
	{
		public static string read(InputStream in_Renamed)
		{
			// Reads the value as a plain string, like the other string aliases.
			return in_Renamed.read_string();
		}
	}

	internal class RepositoryIdSeqHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// A bound of 0 makes the sequence unbounded, per the CORBA type code rules.
				typeCode_ = orb.create_alias_tc("IDL:omg.org/CORBA/RepositoryIdSeq:1.0", "RepositoryIdSeq", orb.create_sequence_tc(0, RepositoryIdHelper.type()));
			}
			return typeCode_;
		}

		public static string[] read(InputStream in_Renamed)
		{
			// The element count comes first and sizes the array, and each element follows as a
			// string. Example: writing {"a", "b"} emits 2, "a", "b", and read rebuilds the same
			// array.
			string[] result = new string[in_Renamed.read_ulong()];
			for (int i = 0; i < result.Length; i++)
				result[i] = in_Renamed.read_string();
			return result;
		}

		public static void write(OutputStream out_Renamed, string[] val)
		{
			out_Renamed.write_ulong(val.Length);
			for (int i = 0; i < val.Length; i++)
				out_Renamed.write_string(val[i]);
		}
	}

	internal class AttrDescriptionSeqHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// The struct members follow the field order that read and write use, ending with
				// mode as a two-value AttributeMode enum.
				TypeCode desc = orb.create_struct_tc("IDL:omg.org/CORBA/AttributeDescription:1.0", "AttributeDescription", new StructMember[] { new StructMember("name", IdentifierHelper.type(), null), new StructMember("id", RepositoryIdHelper.type(), null), new StructMember("defined_in", RepositoryIdHelper.type(), null), new StructMember("version", VersionSpecHelper.type(), null), new StructMember("type", orb.get_primitive_tc(TCKind.tk_TypeCode), null), new StructMember("mode", orb.create_enum_tc("IDL:omg.org/CORBA/AttributeMode:1.0", "AttributeMode", new string[] { "ATTR_NORMAL", "ATTR_READONLY" }), null) });
				typeCode_ = orb.create_alias_tc("IDL:omg.org/CORBA/AttrDescriptionSeq:1.0", "AttrDescriptionSeq", orb.create_sequence_tc(0, desc));
			}
			return typeCode_;
		}

		public static AttributeDescription[] read(InputStream in_Renamed)
		{
			AttributeDescription[] result = new AttributeDescription[in_Renamed.read_ulong()];
			for (int i = 0; i < result.Length; i++)
			{
				AttributeDescription d = result[i] = new AttributeDescription();
				d.name = in_Renamed.read_string();
				d.id = in_Renamed.read_string();
				d.defined_in = in_Renamed.read_string();
				d.version = in_Renamed.read_string();
				d.type = in_Renamed.read_TypeCode();
				// mode stays a plain int holding the enum's ordinal.
				d.mode = in_Renamed.read_ulong();
			}
			return result;
		}

		public static void write(OutputStream out_Renamed, AttributeDescription[] val)
		{
			out_Renamed.write_ulong(val.Length);
			foreach (AttributeDescription d in val)
			{
				out_Renamed.write_string(d.name);
				out_Renamed.write_string(d.id);
				out_Renamed.write_string(d.defined_in);
				out_Renamed.write_string(d.version);
				out_Renamed.write_TypeCode(d.type);
				out_Renamed.write_ulong(d.mode);
			}
		}
	}

	internal class OperationDescriptionHelper
	{
		private static TypeCode typeCode_;

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// A single TypeCode type code is shared by every member that holds a TypeCode.
				TypeCode tc = orb.get_primitive_tc(TCKind.tk_TypeCode);
				TypeCode par = orb.create_struct_tc("IDL:omg.org/CORBA/ParameterDescription:1.0", "ParameterDescription", new StructMember[] { new StructMember("name", IdentifierHelper.type(), null), new StructMember("type", tc, null), new StructMember("type_def", orb.create_interface_tc("IDL:omg.org/CORBA/IDLType:1.0", "IDLType"), null), new StructMember("mode", orb.create_enum_tc("IDL:omg.org/CORBA/ParameterMode:1.0", "ParameterMode", new string[] { "PARAM_IN", "PARAM_OUT", "PARAM_INOUT" }), null) });
				TypeCode exc = orb.create_struct_tc("IDL:omg.org/CORBA/ExceptionDescription:1.0", "ExceptionDescription", new StructMember[] { new StructMember("name", IdentifierHelper.type(), null), new StructMember("id", RepositoryIdHelper.type(), null), new StructMember("defined_in", RepositoryIdHelper.type(), null), new StructMember("version", VersionSpecHelper.type(), null), new StructMember("type", tc, null) });
				// The member order must match read and write: name, id, defined_in, version,
				// result, mode, contexts, parameters, exceptions. parameters and exceptions are
				// sequences of the two nested structs built just above.
				typeCode_ = orb.create_struct_tc("IDL:omg.org/CORBA/OperationDescription:1.0", "OperationDescription", new StructMember[] { new StructMember("name", IdentifierHelper.type(), null), new StructMember("id", RepositoryIdHelper.type(), null), new StructMember("defined_in", RepositoryIdHelper.type(), null), new StructMember("version", VersionSpecHelper.type(), null), new StructMember("result", tc, null), new StructMember("mode", orb.create_enum_tc("IDL:omg.org/CORBA/OperationMode:1.0", "OperationMode", new string[] { "OP_NORMAL", "OP_ONEWAY" }), null), new StructMember("contexts", orb.create_sequence_tc(0, orb.create_alias_tc("IDL:omg.org/CORBA/ContextIdentifier:1.0", "ContextIdentifier", IdentifierHelper.type())), null), new StructMember("parameters", orb.create_sequence_tc(0, par), null), new StructMember("exceptions", orb.create_sequence_tc(0, exc), null) });
			}
			return typeCode_;
		}

		public static OperationDescription read(InputStream in_Renamed)
		{
			OperationDescription result = new OperationDescription();
			result.name = in_Renamed.read_string();
			result.id = in_Renamed.read_string();
			result.defined_in = in_Renamed.read_string();
			result.version = in_Renamed.read_string();
			result.result = in_Renamed.read_TypeCode();
			// mode goes through OperationMode.from_int, so any nonzero value becomes OP_ONEWAY.
			result.mode = OperationMode.from_int(in_Renamed.read_ulong());
			// The type code names contexts as ContextIdentifier strings, but on the wire they are
			// a count followed by strings, so RepositoryIdSeqHelper reads and writes them.
			result.contexts = RepositoryIdSeqHelper.read(in_Renamed);
			// Parameters and exceptions are read inline: a count, then each struct's fields in
			// type code order.
			result.parameters = new ParameterDescription[in_Renamed.read_ulong()];
			for (int i = 0; i < result.parameters.Length; i++)
			{
				ParameterDescription p = result.parameters[i] = new ParameterDescription();
				p.name = in_Renamed.read_string();
				p.type = in_Renamed.read_TypeCode();
				// type_def goes through IDLTypeHelper, so a foreign reference comes back as an
				// _IDLTypeStub; the writer's write_Object below is its counterpart.
				p.type_def = IDLTypeHelper.read(in_Renamed);
				p.mode = in_Renamed.read_ulong();
			}
			result.exceptions = new ExceptionDescription[in_Renamed.read_ulong()];
			for (int i = 0; i < result.exceptions.Length; i++)
			{
				ExceptionDescription e = result.exceptions[i] = new ExceptionDescription();
				e.name = in_Renamed.read_string();
				e.id = in_Renamed.read_string();
				e.defined_in = in_Renamed.read_string();
				e.version = in_Renamed.read_string();
				e.type = in_Renamed.read_TypeCode();
			}
			return result;
		}

		public static void write(OutputStream out_Renamed, OperationDescription val)
		{
			out_Renamed.write_string(val.name);
			out_Renamed.write_string(val.id);
			out_Renamed.write_string(val.defined_in);
			out_Renamed.write_string(val.version);
			out_Renamed.write_TypeCode(val.result);
			// Writes the integer behind the enum, which is the inverse of from_int for 0 and 1.
			out_Renamed.write_ulong(val.mode.value_Renamed());
			RepositoryIdSeqHelper.write(out_Renamed, val.contexts);
			// Each sequence is written as its length followed by its elements, matching the counts
			// that read takes first.
			out_Renamed.write_ulong(val.parameters.Length);
			foreach (ParameterDescription p in val.parameters)
			{
				out_Renamed.write_string(p.name);
				out_Renamed.write_TypeCode(p.type);
				out_Renamed.write_Object(p.type_def);
				out_Renamed.write_ulong(p.mode);
			}
			out_Renamed.write_ulong(val.exceptions.Length);
			foreach (ExceptionDescription e in val.exceptions)
			{
				out_Renamed.write_string(e.name);
				out_Renamed.write_string(e.id);
				out_Renamed.write_string(e.defined_in);
				out_Renamed.write_string(e.version);
				out_Renamed.write_TypeCode(e.type);
			}
		}
	}
}
