// CORBA runtime: the ORB's interface; type codes and anys are built here, the rest by BELRALIN.OBCORBA.ORB_impl.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	/// <summary>
	/// Core operations are left to subclasses. Type codes, Anys and output streams are built
	/// directly by the virtual methods in this class.
	/// </summary>
	public abstract class ORB
	{
		/// <summary>
		/// Guarded by the lock on typeof(ORB) in init and setSingleton.
		/// </summary>
		private static ORB singleton_;

		// The process-wide ORB: the last one ORB_impl.init made, else a new one with default properties.
		public static ORB init()
		{
			// The lock ensures the lazy creation happens only once, even when several threads call
			// init at the same moment.
			lock (typeof(ORB))
			{
				if (singleton_ == null)
					singleton_ = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(new string[0], null, null);
				return singleton_;
			}
		}

		/// <summary>
		/// Works as a compare-and-set. When replaced is null, orb is installed unconditionally;
		/// otherwise it is installed only if replaced is still the singleton. For example, if A is
		/// current, setSingleton(B, C) leaves A in place, while setSingleton(B, A) installs B.
		/// </summary>
		internal static void setSingleton(ORB orb, ORB replaced)
		{
			lock (typeof(ORB))
				if (replaced == null || singleton_ == replaced)
					singleton_ = orb;
		}

		public abstract string object_to_string(Object obj);
		public abstract Object string_to_object(string str);
		public abstract Object resolve_initial_references(string object_name);
		public abstract Policy create_policy(int type, Any val);
		public abstract void run();
		public abstract void shutdown(bool wait_for_completion);
		public abstract void destroy();

		public virtual Any create_any()
		{
			return new Any();
		}

		public virtual OutputStream create_output_stream()
		{
			return new BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream(new BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer());
		}

		public virtual TypeCode get_primitive_tc(TCKind tcKind)
		{
			return TypeCode.primitive(tcKind);
		}

		/// <summary>
		/// A null id or name is stored as an empty string, so type codes built through this method
		/// carry no null id_ or name_.
		/// </summary>
		private static TypeCode named(TCKind kind, string id, string name)
		{
			TypeCode tc = new TypeCode(kind);
			tc.id_ = id == null ? "" : id;
			tc.name_ = name == null ? "" : name;
			return tc;
		}

		/// <summary>
		/// Splits the members into parallel name and type arrays, with index i matching member i.
		/// Any.copy walks memberTypes_ in this order.
		/// </summary>
		private static TypeCode members(TCKind kind, string id, string name, StructMember[] members)
		{
			TypeCode tc = named(kind, id, name);
			tc.memberNames_ = new string[members.Length];
			tc.memberTypes_ = new TypeCode[members.Length];
			for (int i = 0; i < members.Length; i++)
			{
				tc.memberNames_[i] = members[i].name;
				tc.memberTypes_[i] = members[i].type;
			}
			return tc;
		}

		public virtual TypeCode create_struct_tc(string id, string name, StructMember[] members)
		{
			return ORB.members(TCKind.tk_struct, id, name, members);
		}

		public virtual TypeCode create_exception_tc(string id, string name, StructMember[] members)
		{
			return ORB.members(TCKind.tk_except, id, name, members);
		}

		/// <summary>
		/// content_ holds the discriminator type, and length_ holds the index of the default
		/// member, or -1 if there is none. labels_ keeps each member's label Any for Any.copy to
		/// match against.
		/// </summary>
		public virtual TypeCode create_union_tc(string id, string name, TypeCode discriminator_type, UnionMember[] members)
		{
			TypeCode tc = named(TCKind.tk_union, id, name);
			tc.content_ = discriminator_type;
			tc.length_ = -1;
			tc.memberNames_ = new string[members.Length];
			tc.memberTypes_ = new TypeCode[members.Length];
			tc.labels_ = new Any[members.Length];
			for (int i = 0; i < members.Length; i++)
			{
				tc.memberNames_[i] = members[i].name;
				tc.memberTypes_[i] = members[i].type;
				tc.labels_[i] = members[i].label;
				// A label of type octet marks the default member; if more than one label does, the
				// last such index is kept.
				if (members[i].label.type().kind() == TCKind.tk_octet)
					tc.length_ = i;
			}
			return tc;
		}

		public virtual TypeCode create_enum_tc(string id, string name, string[] members)
		{
			TypeCode tc = named(TCKind.tk_enum, id, name);
			tc.memberNames_ = members;
			return tc;
		}

		public virtual TypeCode create_alias_tc(string id, string name, TypeCode original_type)
		{
			TypeCode tc = named(TCKind.tk_alias, id, name);
			tc.content_ = original_type;
			return tc;
		}

		public virtual TypeCode create_interface_tc(string id, string name)
		{
			return named(TCKind.tk_objref, id, name);
		}


		/// <summary>
		/// Here length_ holds the bound, whereas for arrays it is the exact element count that
		/// Any.copy uses.
		/// </summary>
		public virtual TypeCode create_sequence_tc(int bound, TypeCode element_type)
		{
			TypeCode tc = new TypeCode(TCKind.tk_sequence);
			tc.length_ = bound;
			tc.content_ = element_type;
			return tc;
		}

		public virtual TypeCode create_array_tc(int length, TypeCode element_type)
		{
			TypeCode tc = new TypeCode(TCKind.tk_array);
			tc.length_ = length;
			tc.content_ = element_type;
			return tc;
		}

		/// <summary>
		/// length_ is reused for the type modifier and content_ for the concrete base, alongside
		/// parallel arrays of names, types and visibilities.
		/// </summary>
		public virtual TypeCode create_value_tc(string id, string name, short type_modifier, TypeCode concrete_base, ValueMember[] members)
		{
			TypeCode tc = named(TCKind.tk_value, id, name);
			tc.length_ = type_modifier;
			tc.content_ = concrete_base;
			tc.memberNames_ = new string[members.Length];
			tc.memberTypes_ = new TypeCode[members.Length];
			tc.visibilities_ = new short[members.Length];
			for (int i = 0; i < members.Length; i++)
			{
				tc.memberNames_[i] = members[i].name;
				tc.memberTypes_[i] = members[i].type;
				tc.visibilities_[i] = members[i].access;
			}
			return tc;
		}
	}
}
