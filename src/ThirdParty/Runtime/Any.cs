// CORBA runtime: Any holds a type code and the value's CDR encoding.
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	/// <summary>
	/// Holds a value in one of two forms: as bytes in this ORB's CDR encoding (value_), or as a
	/// live object for valuetypes (object_). Each insert or read sets one form and clears the
	/// other. type_ says how to decode or copy the value.
	/// </summary>
	public class Any : IDLEntity
	{
		/// <summary>
		/// A fresh Any reports tk_null and holds no value, so its create_input_stream throws
		/// BAD_OPERATION.
		/// </summary>
		private TypeCode type_ = TypeCode.primitive(TCKind.tk_null);
		private byte[] value_;
		private object object_;

		public virtual TypeCode type()
		{
			return type_;
		}

		public virtual OutputStream create_output_stream()
		{
			return new BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream(new BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer());
		}

		public virtual InputStream create_input_stream()
		{
			if (value_ == null && object_ == null)
				throw new BAD_OPERATION();
			// When only an object is held, it is marshalled into a new stream and a reader over
			// that stream is returned. Callers therefore see the same bytes in either case.
			if (value_ == null)
			{
				OutputStream out_Renamed = create_output_stream();
				write_value(out_Renamed);
				return out_Renamed.create_input_stream();
			}
			// Reads the stored bytes from offset 0 over the whole array.
			return BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream.of(value_, value_.Length);
		}

		// Takes a value of type t from the stream (Helpers' insert).
		public virtual void read_value(InputStream is_Renamed, TypeCode t)
		{
			// Copying through a new stream, rather than keeping the caller's bytes, leaves value_
			// holding exactly one value encoded from offset 0. Whatever came before or after it in
			// is_Renamed is left out, and is_Renamed is advanced past the value.
			OutputStream out_Renamed = create_output_stream();
			copy(is_Renamed, out_Renamed, t);
			type_ = t;
			value_ = ((BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream) out_Renamed).toArray();
			object_ = null;
		}

		public virtual void write_value(OutputStream os)
		{
			// A held object takes precedence; when neither form is set, nothing is written.
			if (object_ != null)
				((BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream) os).write_value(object_, type_.id_);
			else if (value_ != null)
				copy(create_input_stream(), os, type_);
		}

		/// <summary>
		/// The kind is compared after unaliasing, so an alias of long can be extracted with
		/// extract_long. An Any set only through insert_Value has no bytes, so it is refused here.
		/// </summary>
		private InputStream extract(int kind)
		{
			if (type_.unalias().kind_.value_Renamed() != kind || value_ == null)
				throw new BAD_OPERATION();
			return create_input_stream();
		}

		/// <summary>
		/// Begins a primitive insert by setting the type and dropping any object. done must follow
		/// to store the written bytes as value_.
		/// </summary>
		private OutputStream insert(TCKind kind)
		{
			type_ = TypeCode.primitive(kind);
			object_ = null;
			return create_output_stream();
		}

		private void done(OutputStream out_Renamed)
		{
			value_ = ((BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream) out_Renamed).toArray();
		}

		/// <summary>
		/// Each insert_ method writes one primitive into a fresh stream between insert and done.
		/// Each extract_ method reads it back only if the unaliased kind matches, and otherwise
		/// throws BAD_OPERATION. For example, insert_short(7) followed by extract_long() throws,
		/// since tk_short is not tk_long.
		/// </summary>
		public virtual void insert_boolean(bool b) { OutputStream o = insert(TCKind.tk_boolean); o.write_boolean(b); done(o); }
		public virtual bool extract_boolean() { return extract(TCKind._tk_boolean).read_boolean(); }
		public virtual void insert_short(short s) { OutputStream o = insert(TCKind.tk_short); o.write_short(s); done(o); }
		public virtual short extract_short() { return extract(TCKind._tk_short).read_short(); }
		public virtual void insert_ushort(short s) { OutputStream o = insert(TCKind.tk_ushort); o.write_ushort(s); done(o); }
		public virtual short extract_ushort() { return extract(TCKind._tk_ushort).read_ushort(); }
		public virtual void insert_long(int i) { OutputStream o = insert(TCKind.tk_long); o.write_long(i); done(o); }
		public virtual int extract_long() { return extract(TCKind._tk_long).read_long(); }
		public virtual void insert_ulong(int i) { OutputStream o = insert(TCKind.tk_ulong); o.write_ulong(i); done(o); }
		public virtual int extract_ulong() { return extract(TCKind._tk_ulong).read_ulong(); }
		public virtual void insert_longlong(long l) { OutputStream o = insert(TCKind.tk_longlong); o.write_longlong(l); done(o); }
		public virtual long extract_longlong() { return extract(TCKind._tk_longlong).read_longlong(); }
		public virtual void insert_double(double d) { OutputStream o = insert(TCKind.tk_double); o.write_double(d); done(o); }
		public virtual double extract_double() { return extract(TCKind._tk_double).read_double(); }
		public virtual void insert_string(string s) { OutputStream o = insert(TCKind.tk_string); o.write_string(s); done(o); }
		public virtual string extract_string() { return extract(TCKind._tk_string).read_string(); }
		public virtual void insert_wstring(string s) { OutputStream o = insert(TCKind.tk_wstring); o.write_wstring(s); done(o); }
		public virtual string extract_wstring() { return extract(TCKind._tk_wstring).read_wstring(); }

		public virtual void insert_Object(Object o)
		{
			OutputStream out_Renamed = insert(TCKind.tk_objref);
			out_Renamed.write_Object(o);
			done(out_Renamed);
		}

		public virtual Object extract_Object()
		{
			return extract(TCKind._tk_objref).read_Object();
		}

		/// <summary>
		/// Keeps the object and type code as given, without marshalling. Bytes are produced later,
		/// and only when write_value or create_input_stream needs them.
		/// </summary>
		public virtual void insert_Value(object v, TypeCode t)
		{
			type_ = t;
			value_ = null;
			object_ = v;
		}

		/// <summary>
		/// Accepts only the value and value-box kinds. Returns the held object if there is one;
		/// otherwise it unmarshals an object from the bytes using the type's repository id.
		/// </summary>
		public virtual object extract_Value()
		{
			int k = type_.kind_.value_Renamed();
			if (k != TCKind._tk_value && k != TCKind._tk_value_box)
				throw new BAD_OPERATION();
			return object_ != null ? object_ : ((BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream) create_input_stream()).read_value(type_.id_);
		}

		// Moves one value of type tc from a stream to another, re-aligning it on the way.
		internal static void copy(InputStream in_Renamed, OutputStream out_Renamed, TypeCode tc)
		{
			// Recurses on the type code. Primitives move with one read and one write each,
			// constructed kinds recurse into their content or members, and unknown kinds throw
			// MARSHAL with the kind's number.
			switch (tc.kind_.value_Renamed())
			{
				case TCKind._tk_null: case TCKind._tk_void: break;
				case TCKind._tk_short: out_Renamed.write_short(in_Renamed.read_short()); break;
				case TCKind._tk_ushort: out_Renamed.write_ushort(in_Renamed.read_ushort()); break;
				// Enum values travel as their 32-bit ordinal, so they share the long path.
				case TCKind._tk_long: case TCKind._tk_ulong: case TCKind._tk_enum: out_Renamed.write_long(in_Renamed.read_long()); break;
				case TCKind._tk_longlong: case TCKind._tk_ulonglong: out_Renamed.write_longlong(in_Renamed.read_longlong()); break;
				case TCKind._tk_float: out_Renamed.write_float(in_Renamed.read_float()); break;
				case TCKind._tk_double: out_Renamed.write_double(in_Renamed.read_double()); break;
				case TCKind._tk_boolean: out_Renamed.write_boolean(in_Renamed.read_boolean()); break;
				case TCKind._tk_char: out_Renamed.write_char(in_Renamed.read_char()); break;
				case TCKind._tk_wchar: out_Renamed.write_wchar(in_Renamed.read_wchar()); break;
				case TCKind._tk_octet: out_Renamed.write_octet(in_Renamed.read_octet()); break;
				case TCKind._tk_any: out_Renamed.write_any(in_Renamed.read_any()); break;
				case TCKind._tk_TypeCode: out_Renamed.write_TypeCode(in_Renamed.read_TypeCode()); break;
				case TCKind._tk_Principal: out_Renamed.write_Principal(in_Renamed.read_Principal()); break;
				case TCKind._tk_objref: case TCKind._tk_abstract_interface: out_Renamed.write_Object(in_Renamed.read_Object()); break;
				case TCKind._tk_string: out_Renamed.write_string(in_Renamed.read_string()); break;
				case TCKind._tk_wstring: out_Renamed.write_wstring(in_Renamed.read_wstring()); break;
				case TCKind._tk_alias: copy(in_Renamed, out_Renamed, tc.content_); break;
				// An exception is its repository id string followed by its members, which is why
				// this case falls through into the struct case.
				case TCKind._tk_except:
					out_Renamed.write_string(in_Renamed.read_string());
					goto case TCKind._tk_struct;
				case TCKind._tk_struct:
					for (int i = 0; i < tc.memberTypes_.Length; i++)
						copy(in_Renamed, out_Renamed, tc.memberTypes_[i]);
					break;
				// The element count is read and echoed before the elements. Octet sequences are
				// copied as one block of n bytes instead of n recursive calls.
				case TCKind._tk_sequence:
				{
					int n = in_Renamed.read_ulong();
					out_Renamed.write_ulong(n);
					if (tc.content_.kind_ == TCKind.tk_octet)
					{
						byte[] b = new byte[n];
						in_Renamed.read_octet_array(b, 0, n);
						out_Renamed.write_octet_array(b, 0, n);
					}
					else
						for (int i = 0; i < n; i++)
							copy(in_Renamed, out_Renamed, tc.content_);
					break;
				}
				// Arrays carry no count on the wire: the type code's length_ gives how many
				// elements follow.
				case TCKind._tk_array:
					for (int i = 0; i < tc.length_; i++)
						copy(in_Renamed, out_Renamed, tc.content_);
					break;
				// The discriminator is copied first and then compared with each label's value.
				// tc.length_ is the index of the default member, or -1 if there is none, and that
				// index is skipped in the search. With no match and no default, only the
				// discriminator is copied. If several labels match, the last one wins.
				case TCKind._tk_union:
				{
					long d = discriminator(in_Renamed, out_Renamed, tc.content_);
					int m = tc.length_;
					for (int i = 0; i < tc.labels_.Length; i++)
						if (i != tc.length_ && discriminator(tc.labels_[i].create_input_stream(), null, tc.content_) == d)
							m = i;
					if (m >= 0)
						copy(in_Renamed, out_Renamed, tc.memberTypes_[m]);
					break;
				}
				case TCKind._tk_value: case TCKind._tk_value_box:
					((BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream) out_Renamed).write_value(((BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream) in_Renamed).read_value(tc.id_), tc.id_);
					break;
				default:
					throw new MARSHAL("cannot marshal a value of kind " + tc.kind_.value_Renamed());
			}
		}

		/// <summary>
		/// Reads a discriminator according to its unaliased kind and widens it to long, so labels
		/// of any integral kind compare alike; for example, boolean true becomes 1. Unlisted kinds,
		/// enum included, are read as a 32-bit long. When out_Renamed is null the method only
		/// reads, which is how label Anys are evaluated.
		/// </summary>
		private static long discriminator(InputStream in_Renamed, OutputStream out_Renamed, TypeCode tc)
		{
			long d;
			switch (tc.unalias().kind_.value_Renamed())
			{
				case TCKind._tk_short: case TCKind._tk_ushort: d = in_Renamed.read_short(); break;
				case TCKind._tk_boolean: d = in_Renamed.read_boolean() ? 1 : 0; break;
				case TCKind._tk_char: d = in_Renamed.read_char(); break;
				case TCKind._tk_longlong: case TCKind._tk_ulonglong: d = in_Renamed.read_longlong(); break;
				default: d = in_Renamed.read_long(); break;
			}
			if (out_Renamed != null)
				copy(tc, d, out_Renamed);
			return d;
		}

		/// <summary>
		/// Writes d back in the discriminator's own width, the inverse of the reads above; the
		/// casts truncate d to that width.
		/// </summary>
		private static void copy(TypeCode tc, long d, OutputStream out_Renamed)
		{
			switch (tc.unalias().kind_.value_Renamed())
			{
				case TCKind._tk_short: case TCKind._tk_ushort: out_Renamed.write_short((short) d); break;
				case TCKind._tk_boolean: out_Renamed.write_boolean(d != 0); break;
				case TCKind._tk_char: out_Renamed.write_char((char) d); break;
				case TCKind._tk_longlong: case TCKind._tk_ulonglong: out_Renamed.write_longlong(d); break;
				default: out_Renamed.write_long((int) d); break;
			}
		}
	}
}
