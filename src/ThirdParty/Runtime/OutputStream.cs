// CORBA runtime: CDR encoder (GIOP 1.0 alignment from the buffer's start, big-endian).
namespace BusinessObjects.ThirdParty.OMG.CORBA.portable
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;

	/// <summary>
	/// Encodes CDR values big-endian into buf_ and grows the buffer as needed. Unlike InputStream,
	/// alignment is counted from the buffer's position 0, not from an origin.
	/// </summary>
	public abstract class OutputStream
	{
		/// <summary>
		/// Code page 28591 is ISO-8859-1. InputStream.read_string uses the same encoding, so
		/// strings decode the way they were encoded.
		/// </summary>
		internal static readonly System.Text.Encoding Latin1 = System.Text.Encoding.GetEncoding(28591);
		internal Buffer buf_;

		protected OutputStream(Buffer buf)
		{
			buf_ = buf;
		}

		private int reserve(int align, int n)
		{
			// Rounds up to a multiple of align, which must be a power of two: pos 5 with align 4
			// gives p = 8. The pad bytes that are skipped are not written here.
			int p = (buf_.pos_ + align - 1) & ~(align - 1);
			// Asks the buffer to hold p + n bytes before anything is stored.
			buf_.realloc(p + n);
			buf_.pos_ = p + n;
			// len_ only grows, so the written length is the furthest end reached.
			if (buf_.len_ < buf_.pos_)
				buf_.len_ = buf_.pos_;
			return p;
		}

		private void put(int align, long v, int n)
		{
			int p = reserve(align, n);
			// Writes from the last byte backwards, shifting 8 bits each time, so the most
			// significant byte lands first: 0x0102 with n = 2 puts 01 and then 02. The byte cast
			// keeps the low 8 bits, so negative values come out in two's complement.
			for (int i = n - 1; i >= 0; i--, v >>= 8)
				buf_.data_[p + i] = (byte) v;
		}

		public virtual InputStream create_input_stream()
		{
			// The reader gets a copy of the written bytes, so later writes do not reach it.
			return BusinessObjects.ThirdParty.BELRALIN.CORBA.InputStream.of(toArray(), buf_.len_);
		}

		internal byte[] toArray()
		{
			// The array is sized by len_, the written length, not by the capacity of data_.
			byte[] b = new byte[buf_.len_];
			System.Array.Copy(buf_.data_, 0, b, 0, b.Length);
			return b;
		}

		public virtual void write_boolean(bool v) { put(1, v ? 1 : 0, 1); }
		/// <summary>
		/// put keeps only the low byte, so characters above U+00FF lose their high bits.
		/// write_wchar keeps two bytes.
		/// </summary>
		public virtual void write_char(char v) { put(1, v, 1); }
		public virtual void write_wchar(char v) { put(2, v, 2); }
		public virtual void write_octet(byte v) { put(1, v, 1); }
		public virtual void write_short(short v) { put(2, v, 2); }
		public virtual void write_ushort(short v) { put(2, v, 2); }
		public virtual void write_long(int v) { put(4, v, 4); }
		public virtual void write_ulong(int v) { put(4, v, 4); }
		public virtual void write_longlong(long v) { put(8, v, 8); }
		public virtual void write_ulonglong(long v) { put(8, v, 8); }
		public virtual void write_float(float v) { put(4, System.BitConverter.ToInt32(System.BitConverter.GetBytes(v), 0), 4); }
		public virtual void write_double(double v) { put(8, System.BitConverter.DoubleToInt64Bits(v), 8); }

		public virtual void write_string(string v)
		{
			if (v == null)
				throw new BAD_PARAM("a null string cannot be marshalled");
			byte[] b = Latin1.GetBytes(v);
			// The length counts the terminating null: "hi" is written as 3, 'h', 'i', 0, which is
			// what read_string expects.
			write_ulong(b.Length + 1);
			write_octet_array(b, 0, b.Length);
			write_octet(0);
		}

		public virtual void write_wstring(string v)
		{
			if (v == null)
				throw new BAD_PARAM("a null string cannot be marshalled");
			// The count is the number of UTF-16 code units plus the null, and each unit is written
			// as an aligned two-byte wchar.
			write_ulong(v.Length + 1);
			for (int i = 0; i < v.Length; i++)
				write_wchar(v[i]);
			write_wchar('\0');
		}

		public virtual void write_octet_array(byte[] v, int off, int len)
		{
			int p = reserve(1, len);
			System.Array.Copy(v, off, buf_.data_, p, len);
		}

		public virtual void write_char_array(char[] v, int off, int len) { for (int i = off; i < off + len; i++) write_char(v[i]); }
		public virtual void write_ushort_array(short[] v, int off, int len) { for (int i = off; i < off + len; i++) write_ushort(v[i]); }
		public virtual void write_long_array(int[] v, int off, int len) { for (int i = off; i < off + len; i++) write_long(v[i]); }
		public virtual void write_ulong_array(int[] v, int off, int len) { for (int i = off; i < off + len; i++) write_ulong(v[i]); }

		public virtual void write_Object(BusinessObjects.ThirdParty.OMG.CORBA.Object v)
		{
			BusinessObjects.ThirdParty.OMG.IOP.IORHelper.write(this, BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.ior(v));
		}

		public virtual void write_Principal(Principal v)
		{
			// A null principal is written as a zero-length name.
			byte[] name = v == null ? new byte[0] : v.name();
			write_ulong(name.Length);
			write_octet_array(name, 0, name.Length);
		}

		public virtual void write_any(Any v)
		{
			// The type is written before the value, the order in which read_any reads them.
			write_TypeCode(v.type());
			v.write_value(this);
		}

		public virtual void write_TypeCode(TypeCode tc)
		{
			int k = tc.kind_.value_Renamed();
			write_ulong(k);
			// String kinds write their bound here and then end at the return below.
			if (k == TCKind._tk_string || k == TCKind._tk_wstring)
				write_ulong(tc.length_);
			if (k == TCKind._tk_fixed)
			{
				// fixed writes its digits and scale inline and needs no encapsulation.
				write_ushort((short) tc.length_);
				write_short(tc.scale_);
				return;
			}
			if (k < TCKind._tk_objref || k == TCKind._tk_string || k == TCKind._tk_wstring || k >= TCKind._tk_longlong && k <= TCKind._tk_wchar)
				return;
			// Parameters go into a separate stream first so that their length is known before they
			// are written. That stream begins with its own byte-order flag, and its alignment
			// counts from its own start.
			BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream e = new BusinessObjects.ThirdParty.BELRALIN.CORBA.OutputStream(new Buffer());
			e._OB_writeEndian();
			if (tc.hasId())
			{
				e.write_string(tc.id_);
				e.write_string(tc.name_);
			}
			switch (k)
			{
				case TCKind._tk_struct: case TCKind._tk_except: case TCKind._tk_enum:
					e.write_ulong(tc.memberNames_.Length);
					for (int i = 0; i < tc.memberNames_.Length; i++)
					{
						e.write_string(tc.memberNames_[i]);
						if (k != TCKind._tk_enum)
							e.write_TypeCode(tc.memberTypes_[i]);
					}
					break;
				case TCKind._tk_union:
					e.write_TypeCode(tc.content_);
					e.write_long(tc.length_);
					e.write_ulong(tc.memberNames_.Length);
					for (int i = 0; i < tc.memberNames_.Length; i++)
					{
						// At the default index a single zero octet stands in for the label,
						// because read_TypeCode reads an octet there.
						if (i == tc.length_)
							e.write_octet(0);
						else
							Any.copy(tc.labels_[i].create_input_stream(), e, tc.content_);
						e.write_string(tc.memberNames_[i]);
						e.write_TypeCode(tc.memberTypes_[i]);
					}
					break;
				case TCKind._tk_sequence: case TCKind._tk_array:
					e.write_TypeCode(tc.content_);
					e.write_ulong(tc.length_);
					break;
				case TCKind._tk_alias: case TCKind._tk_value_box:
					e.write_TypeCode(tc.content_);
					break;
				case TCKind._tk_value:
					e.write_short((short) tc.length_);
					// A missing concrete base is sent as a tk_null type code, which read_TypeCode
					// turns back into null.
					e.write_TypeCode(tc.content_ == null ? TypeCode.primitive(TCKind.tk_null) : tc.content_);
					e.write_ulong(tc.memberNames_.Length);
					for (int i = 0; i < tc.memberNames_.Length; i++)
					{
						e.write_string(tc.memberNames_[i]);
						e.write_TypeCode(tc.memberTypes_[i]);
						e.write_short(tc.visibilities_[i]);
					}
					break;
			}
			// The length goes first, then the encapsulated bytes.
			write_ulong(e.buf_.len_);
			write_octet_array(e.buf_.data_, 0, e.buf_.len_);
		}
	}
}

namespace BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable
{
	public abstract class OutputStream : BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream
	{
		protected OutputStream(BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer buf) : base(buf)
		{
		}

		// Value types: only the null value travels (the SDK sends none).
		public virtual void write_value(object value_Renamed, string repository_id)
		{
			// A non-null value throws before anything is written, so the stream is left unchanged.
			if (value_Renamed != null)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_IMPLEMENT("value type " + repository_id);
			write_long(0);
		}
	}
}
