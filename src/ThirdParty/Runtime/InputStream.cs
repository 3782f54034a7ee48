// CORBA runtime: CDR decoder (GIOP 1.0 alignment from the origin, either byte order).
namespace BusinessObjects.ThirdParty.OMG.CORBA.portable
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;

	/// <summary>
	/// Decodes CDR values from buf_, and every read moves buf_.pos_ forward, so values come out
	/// only in the order they were written. A failed read throws MARSHAL and leaves the position
	/// where it was.
	/// </summary>
	public abstract class InputStream
	{
		internal Buffer buf_;
		/// <summary>
		/// This is the offset that alignment is counted from, so a stream that starts in the middle
		/// of a buffer aligns as if its data began at zero.
		/// </summary>
		internal int origin_;
		/// <summary>
		/// True when multi-byte values arrive least significant byte first; get then takes the
		/// bytes in reverse order.
		/// </summary>
		internal bool little_;

		protected InputStream(Buffer buf, int offs, bool little)
		{
			buf_ = buf;
			origin_ = offs;
			// Reading starts at offs, which is also the origin, so the first value needs no
			// padding.
			buf_.pos_ = offs;
			little_ = little;
		}

		private int take(int align, int n)
		{
			// Rounds the position up to a multiple of align, counted from origin_. The mask only
			// works when align is a power of two. Example: origin 4, pos 9, align 4 gives (5+3)&~3
			// = 8, so p = 12.
			int p = origin_ + ((buf_.pos_ - origin_ + align - 1) & ~(align - 1));
			// A negative count, such as a length above 2^31 that was read as a signed int, is
			// refused like an overrun, and pos_ is not changed.
			if (n < 0 || p + n > buf_.len_)
				throw new MARSHAL("read past the end of the data", 0, CompletionStatus.COMPLETED_NO);
			buf_.pos_ = p + n;
			return p;
		}

		private long get(int n)
		{
			// Each value is aligned to its own size before it is read.
			int p = take(n, n);
			long v = 0;
			for (int i = 0; i < n; i++)
				v = (v << 8) | buf_.data_[little_ ? p + n - 1 - i : p + i];
			return v;
		}

		public virtual bool read_boolean() { return get(1) != 0; }
		public virtual char read_char() { return (char) get(1); }
		public virtual char read_wchar() { return (char) get(2); }
		public virtual byte read_octet() { return (byte) get(1); }
		public virtual short read_short() { return (short) get(2); }
		/// <summary>
		/// read_ushort and read_ulong return the signed type of the same width, so 0xFFFF reads as
		/// -1 and 0xFFFFFFFF reads as -1.
		/// </summary>
		public virtual short read_ushort() { return (short) get(2); }
		public virtual int read_long() { return (int) get(4); }
		public virtual int read_ulong() { return (int) get(4); }
		public virtual long read_longlong() { return get(8); }
		public virtual long read_ulonglong() { return get(8); }
		/// <summary>
		/// Reinterprets the 32 bits as a float. GetBytes and ToSingle use the same machine byte
		/// order, so the bit pattern passes through unchanged.
		/// </summary>
		public virtual float read_float() { return System.BitConverter.ToSingle(System.BitConverter.GetBytes((int) get(4)), 0); }
		public virtual double read_double() { return System.BitConverter.Int64BitsToDouble(get(8)); }

		public virtual string read_string()
		{
			// The length counts the terminating null: 'h','i',0 has length 3 and yields "hi".
			int n = read_ulong();
			// take refuses negative or oversized lengths before the terminator is checked.
			int p = take(1, n);
			if (n == 0 || buf_.data_[p + n - 1] != 0)
				throw new MARSHAL("string without its terminating null");
			// The bytes are decoded as Latin-1 (code page 28591), one character per byte, and the
			// null is dropped.
			return OutputStream.Latin1.GetString(buf_.data_, p, n - 1);
		}

		public virtual string read_wstring()
		{
			int n = read_ulong();
			// Unlike read_string, a zero length is accepted and gives an empty string.
			if (n == 0)
				return "";
			// Refuses counts that the remaining bytes could not hold at two bytes each, and does
			// so before the char array is allocated.
			if (n < 0 || n > (buf_.len_ - buf_.pos_) / 2)
				throw new MARSHAL("read past the end of the data", 0, CompletionStatus.COMPLETED_NO);
			char[] c = new char[n];
			read_wchar_array(c, 0, n);
			// A trailing null is dropped only when it is present, so a string sent without one is
			// kept whole.
			return new string(c, 0, c[n - 1] == '\0' ? n - 1 : n);
		}

		public virtual void read_octet_array(byte[] v, int off, int len)
		{
			// One bounds check covers the whole run, and then a single copy moves it.
			System.Array.Copy(buf_.data_, take(1, len), v, off, len);
		}

		/// <summary>
		/// Each element is read on its own, so each one is aligned and byte-swapped like a single
		/// value.
		/// </summary>
		public virtual void read_char_array(char[] v, int off, int len) { for (int i = off; i < off + len; i++) v[i] = read_char(); }
		public virtual void read_wchar_array(char[] v, int off, int len) { for (int i = off; i < off + len; i++) v[i] = read_wchar(); }
		public virtual void read_ushort_array(short[] v, int off, int len) { for (int i = off; i < off + len; i++) v[i] = read_ushort(); }
		public virtual void read_long_array(int[] v, int off, int len) { for (int i = off; i < off + len; i++) v[i] = read_long(); }
		public virtual void read_ulong_array(int[] v, int off, int len) { for (int i = off; i < off + len; i++) v[i] = read_ulong(); }

		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object read_Object()
		{
			// The object reference travels as an IOR, which ORB_impl.objectFromIOR turns into an
			// object.
			return BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.objectFromIOR(BusinessObjects.ThirdParty.OMG.IOP.IORHelper.read(this));
		}

		public virtual Principal read_Principal()
		{
			int n = read_ulong();
			byte[] name = new byte[n];
			read_octet_array(name, 0, n);
			return new Principal(name);
		}

		public virtual Any read_any()
		{
			Any a = new Any();
			// The type code comes first because it decides how the value's bytes are read.
			a.read_value(this, read_TypeCode());
			return a;
		}

		public virtual TypeCode read_TypeCode()
		{
			// from_int throws BAD_PARAM for kind values outside 0..33.
			TCKind kind = TCKind.from_int(read_ulong());
			int k = kind.value_Renamed();
			// String kinds carry their bound inline. A bound of 0 means unbounded and yields the
			// shared primitive instance, so it compares by reference with TypeCode.primitive.
			if (k == TCKind._tk_string || k == TCKind._tk_wstring)
			{
				TypeCode t = new TypeCode(kind);
				t.length_ = read_ulong();
				return t.length_ == 0 ? TypeCode.primitive(kind) : t;
			}
			// fixed carries its digits and scale inline, with no encapsulation.
			if (k == TCKind._tk_fixed)
			{
				TypeCode t = new TypeCode(kind);
				t.length_ = read_ushort();
				t.scale_ = read_short();
				return t;
			}
			// Kinds 0..13 and 23..26 have no parameters and map to the shared instance for the
			// kind.
			if (k < TCKind._tk_objref || k >= TCKind._tk_longlong && k <= TCKind._tk_wchar)
				return TypeCode.primitive(kind);
			// Every other kind carries an encapsulation: a ulong length, then bytes that begin
			// with their own byte-order flag, which _OB_readEndian reads. Nested values are read
			// from e, so they align from the start of the encapsulation and use its byte order.
			int len = read_ulong();
			byte[] data = new byte[len];
			read_octet_array(data, 0, len);
			BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream e = BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream.of(data, len);
			e._OB_readEndian();
			TypeCode tc = new TypeCode(kind);
			// Kinds with a repository id send the id and then the name before anything else.
			// objref, native and the interface kinds carry nothing more.
			if (tc.hasId())
			{
				tc.id_ = e.read_string();
				tc.name_ = e.read_string();
			}
			switch (k)
			{
				case TCKind._tk_struct: case TCKind._tk_except: case TCKind._tk_enum:
				{
					int n = e.read_ulong();
					tc.memberNames_ = new string[n];
					// enum members have names only, so memberTypes_ stays null for that kind.
					tc.memberTypes_ = k == TCKind._tk_enum ? null : new TypeCode[n];
					for (int i = 0; i < n; i++)
					{
						tc.memberNames_[i] = e.read_string();
						if (k != TCKind._tk_enum)
							tc.memberTypes_[i] = e.read_TypeCode();
					}
					break;
				}
				case TCKind._tk_union:
				{
					tc.content_ = e.read_TypeCode();
					// length_ holds the index of the default member.
					tc.length_ = e.read_long();
					int n = e.read_ulong();
					tc.memberNames_ = new string[n];
					tc.memberTypes_ = new TypeCode[n];
					tc.labels_ = new Any[n];
					for (int i = 0; i < n; i++)
					{
						tc.labels_[i] = new Any();
						// The default member's label is a single octet rather than a discriminator
						// value, which matches what write_TypeCode emits.
						if (i == tc.length_)
							tc.labels_[i].read_value(e, TypeCode.primitive(TCKind.tk_octet));
						else
							tc.labels_[i].read_value(e, tc.content_);
						tc.memberNames_[i] = e.read_string();
						tc.memberTypes_[i] = e.read_TypeCode();
					}
					break;
				}
				case TCKind._tk_sequence: case TCKind._tk_array:
					tc.content_ = e.read_TypeCode();
					tc.length_ = e.read_ulong();
					break;
				case TCKind._tk_alias: case TCKind._tk_value_box:
					tc.content_ = e.read_TypeCode();
					break;
				case TCKind._tk_value:
				{
					tc.length_ = e.read_short();
					tc.content_ = e.read_TypeCode();
					// A tk_null base means there is no concrete base, and it is stored as null.
					if (tc.content_.kind_ == TCKind.tk_null)
						tc.content_ = null;
					int n = e.read_ulong();
					tc.memberNames_ = new string[n];
					tc.memberTypes_ = new TypeCode[n];
					tc.visibilities_ = new short[n];
					for (int i = 0; i < n; i++)
					{
						tc.memberNames_[i] = e.read_string();
						tc.memberTypes_[i] = e.read_TypeCode();
						tc.visibilities_[i] = e.read_short();
					}
					break;
				}
			}
			return tc;
		}
	}
}

namespace BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable
{
	public abstract class InputStream : BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream
	{
		protected InputStream(BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer buf, int offs, bool little) : base(buf, offs, little)
		{
		}

		// Value types: only the null value travels (the SDK sends none).
		public virtual object read_value(string repository_id)
		{
			// The tag is consumed before the check, so when NO_IMPLEMENT is thrown the position is
			// already past it.
			if (read_long() != 0)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_IMPLEMENT("value type " + repository_id);
			return null;
		}
	}
}
