// CORBA runtime: type codes.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage;

	/// <summary>
	/// Kinds are singletons, one per value 0..33, so kind_ fields can be compared by reference, as
	/// unalias does.
	/// </summary>
	public class TCKind
	{
		public const int _tk_null = 0, _tk_void = 1, _tk_short = 2, _tk_long = 3, _tk_ushort = 4, _tk_ulong = 5, _tk_float = 6, _tk_double = 7;
		public const int _tk_boolean = 8, _tk_char = 9, _tk_octet = 10, _tk_any = 11, _tk_TypeCode = 12, _tk_Principal = 13, _tk_objref = 14;
		public const int _tk_struct = 15, _tk_union = 16, _tk_enum = 17, _tk_string = 18, _tk_sequence = 19, _tk_array = 20, _tk_alias = 21;
		public const int _tk_except = 22, _tk_longlong = 23, _tk_ulonglong = 24, _tk_longdouble = 25, _tk_wchar = 26, _tk_wstring = 27;
		public const int _tk_fixed = 28, _tk_value = 29, _tk_value_box = 30, _tk_native = 31, _tk_abstract_interface = 32, _tk_local_interface = 33;
		/// <summary>
		/// values_ is declared before the instances because static fields initialize in textual
		/// order. The array must exist when the constructors below fill it.
		/// </summary>
		private static readonly TCKind[] values_ = new TCKind[34];
		public static readonly TCKind tk_null = new TCKind(_tk_null), tk_void = new TCKind(_tk_void), tk_short = new TCKind(_tk_short);
		public static readonly TCKind tk_long = new TCKind(_tk_long), tk_ushort = new TCKind(_tk_ushort), tk_ulong = new TCKind(_tk_ulong);
		public static readonly TCKind tk_float = new TCKind(_tk_float), tk_double = new TCKind(_tk_double), tk_boolean = new TCKind(_tk_boolean);
		public static readonly TCKind tk_char = new TCKind(_tk_char), tk_octet = new TCKind(_tk_octet), tk_any = new TCKind(_tk_any);
		public static readonly TCKind tk_TypeCode = new TCKind(_tk_TypeCode), tk_Principal = new TCKind(_tk_Principal), tk_objref = new TCKind(_tk_objref);
		public static readonly TCKind tk_struct = new TCKind(_tk_struct), tk_union = new TCKind(_tk_union), tk_enum = new TCKind(_tk_enum);
		public static readonly TCKind tk_string = new TCKind(_tk_string), tk_sequence = new TCKind(_tk_sequence), tk_array = new TCKind(_tk_array);
		public static readonly TCKind tk_alias = new TCKind(_tk_alias), tk_except = new TCKind(_tk_except), tk_longlong = new TCKind(_tk_longlong);
		public static readonly TCKind tk_ulonglong = new TCKind(_tk_ulonglong), tk_longdouble = new TCKind(_tk_longdouble), tk_wchar = new TCKind(_tk_wchar);
		public static readonly TCKind tk_wstring = new TCKind(_tk_wstring), tk_fixed = new TCKind(_tk_fixed), tk_value = new TCKind(_tk_value);
		public static readonly TCKind tk_value_box = new TCKind(_tk_value_box), tk_native = new TCKind(_tk_native);
		public static readonly TCKind tk_abstract_interface = new TCKind(_tk_abstract_interface), tk_local_interface = new TCKind(_tk_local_interface);
		private int value_;

		private TCKind(int value_Renamed)
		{
			value_ = value_Renamed;
			// Registers the instance so that from_int returns this same object for its value.
			values_[value_Renamed] = this;
		}

		public int value_Renamed()
		{
			return value_;
		}

		public static TCKind from_int(int value_Renamed)
		{
			// Values outside 0..33 throw BAD_PARAM instead of an index error.
			if (value_Renamed < 0 || value_Renamed >= values_.Length)
				throw new BAD_PARAM();
			return values_[value_Renamed];
		}
	}

	/// <summary>
	/// A plain holder for a struct member's name, type code and IDL type.
	/// </summary>
	public class StructMember : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public string name;
		public TypeCode type;
		public IDLType type_def;

		public StructMember()
		{
		}

		public StructMember(string name, TypeCode type, IDLType type_def)
		{
			this.name = name;
			this.type = type;
			this.type_def = type_def;
		}
	}

	/// <summary>
	/// A plain holder for a union member; label holds the member's case label.
	/// </summary>
	public class UnionMember : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public string name;
		public Any label;
		public TypeCode type;
		public IDLType type_def;
	}

	// One class for every kind; the fields a kind has no use for stay empty.
	public class TypeCode : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		internal TCKind kind_;
		/// <summary>
		/// Both are empty by default, and equivalent reads an empty id as no id.
		/// </summary>
		internal string id_ = "", name_ = "";
		/// <summary>
		/// Null for kinds without members; equivalent treats null as zero members.
		/// </summary>
		internal string[] memberNames_;
		internal TypeCode[] memberTypes_;
		/// <summary>
		/// The union's case labels, parallel to memberNames_ and memberTypes_.
		/// </summary>
		internal Any[] labels_;
		/// <summary>
		/// The member visibilities of a value type, parallel to memberNames_.
		/// </summary>
		internal short[] visibilities_;
		internal TypeCode content_;     // sequence, array, alias, value box; discriminator of a union; concrete base of a value
		internal int length_;           // bound of sequence/string, length of array, default index of union, type modifier of value, digits of fixed
		internal short scale_;          // scale of fixed

		/// <summary>
		/// A cache of parameterless type codes, filled lazily and indexed by kind value.
		/// </summary>
		private static readonly TypeCode[] primitives_ = new TypeCode[34];

		internal TypeCode(TCKind kind)
		{
			// Only the kind is set here; the parsers fill the other fields after construction.
			kind_ = kind;
		}

		// The shared type code of a kind without parameters (objref: CORBA::Object, string: unbounded).
		internal static TypeCode primitive(TCKind kind)
		{
			int k = kind.value_Renamed();
			// Kinds that need parameters cannot have a shared instance, so they throw BAD_PARAM.
			switch (k)
			{
				case TCKind._tk_struct: case TCKind._tk_union: case TCKind._tk_enum: case TCKind._tk_sequence: case TCKind._tk_array:
				case TCKind._tk_alias: case TCKind._tk_except: case TCKind._tk_fixed: case TCKind._tk_value: case TCKind._tk_value_box:
				case TCKind._tk_native: case TCKind._tk_abstract_interface: case TCKind._tk_local_interface:
					throw new BAD_PARAM();
			}
			// The lock makes concurrent first callers share one instance, so reference comparisons
			// against primitives hold.
			lock (primitives_)
			{
				if (primitives_[k] == null)
				{
					primitives_[k] = new TypeCode(kind);
					if (k == TCKind._tk_objref)
					{
						primitives_[k].id_ = "IDL:omg.org/CORBA/Object:1.0";
						primitives_[k].name_ = "Object";
					}
				}
				return primitives_[k];
			}
		}

		public TCKind kind()
		{
			return kind_;
		}

		// Same kind and repository id; without ids, the same structure. Aliases count as what they name.
		public bool equivalent(TypeCode tc)
		{
			// Aliases are stripped on both sides first, so an alias is equivalent to the type it
			// names.
			TypeCode a = unalias(), b = tc.unalias();
			// Shared primitives and identical objects match at once.
			if (a == b)
				return true;
			if (a.kind_ != b.kind_)
				return false;
			// Ids decide only when the kind has one and both ids are non-empty; otherwise the
			// structure is compared. Names are never compared.
			if (a.hasId() && a.id_.Length > 0 && b.id_.Length > 0)
				return a.id_ == b.id_;
			// Structure here means bound, scale and content; labels and visibilities are not
			// checked.
			if (a.length_ != b.length_ || a.scale_ != b.scale_ || (a.content_ == null) != (b.content_ == null) || a.content_ != null && !a.content_.equivalent(b.content_))
				return false;
			int n = a.memberNames_ == null ? 0 : a.memberNames_.Length;
			if (n != (b.memberNames_ == null ? 0 : b.memberNames_.Length))
				return false;
			// Members are compared by type only, in order. Two id-less structs with the same
			// member types and different member names are therefore equivalent. Enums have no
			// member types, so only their member counts are compared.
			for (int i = 0; i < n; i++)
				if (a.memberTypes_ != null && !a.memberTypes_[i].equivalent(b.memberTypes_[i]))
					return false;
			return true;
		}

		internal bool hasId()
		{
			// These are the kinds whose encoding carries a repository id and a name.
			switch (kind_.value_Renamed())
			{
				case TCKind._tk_objref: case TCKind._tk_struct: case TCKind._tk_union: case TCKind._tk_enum: case TCKind._tk_alias:
				case TCKind._tk_except: case TCKind._tk_value: case TCKind._tk_value_box: case TCKind._tk_native:
				case TCKind._tk_abstract_interface: case TCKind._tk_local_interface:
					return true;
			}
			return false;
		}

		internal TypeCode unalias()
		{
			TypeCode tc = this;
			// Follows content_ through any chain of aliases to the first type that is not an
			// alias.
			while (tc.kind_ == TCKind.tk_alias)
				tc = tc.content_;
			return tc;
		}

		public string id()
		{
			// Kinds without an id throw BadKind rather than return the empty default.
			if (!hasId())
				throw new BadKind();
			return id_;
		}

		public string name()
		{
			if (!hasId())
				throw new BadKind();
			return name_;
		}

		public int length()
		{
			// length_ also holds the union default index, the value modifier and the fixed digits,
			// but those kinds get BadKind here.
			switch (kind_.value_Renamed())
			{
				case TCKind._tk_string: case TCKind._tk_wstring: case TCKind._tk_sequence: case TCKind._tk_array:
					return length_;
			}
			throw new BadKind();
		}

		public TypeCode content_type()
		{
			// A union's discriminator and a value's base are also kept in content_ but are not
			// returned here.
			switch (kind_.value_Renamed())
			{
				case TCKind._tk_sequence: case TCKind._tk_array: case TCKind._tk_alias: case TCKind._tk_value_box:
					return content_;
			}
			throw new BadKind();
		}
	}
}

namespace BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage
{
	public class BadKind : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		/// <summary>
		/// A user exception identified by this repository id.
		/// </summary>
		public BadKind() : base("IDL:omg.org/CORBA/TypeCode/BadKind:1.0")
		{
		}
	}
}
