// ORB core: the buffer and the concrete CDR streams of the BELRALIN ORB.
namespace BusinessObjects.ThirdParty.BELRALIN.OCI
{
	public class Buffer
	{
		internal byte[] data_;
		internal int pos_;
		internal int len_;

		public Buffer() : this(new byte[256], 0)
		{
		}

		public Buffer(byte[] data, int len)
		{
			data_ = data;
			len_ = len;
		}

		public byte[] data() { return data_; }
		public int pos() { return pos_; }
		public void pos(int pos) { pos_ = pos; }
		public int length() { return len_; }
		public int rest_length() { return len_ - pos_; }
		public bool is_full() { return pos_ >= len_; }
		public void advance(int delta) { pos_ += delta; }

		// Makes room for n bytes in all.
		public void realloc(int n)
		{
			if (n > data_.Length)
				System.Array.Resize(ref data_, System.Math.Max(n, data_.Length * 2));
		}
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.CORBA
{
	using Buffer = BusinessObjects.ThirdParty.BELRALIN.OCI.Buffer;

	public class InputStream : BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.InputStream
	{
		// swap: the data's byte order is not this host's.
		public InputStream(Buffer buf, int offs, bool swap, object codeConverters, bool charConversionRequired) : this(buf, offs, swap)
		{
		}

		public InputStream(Buffer buf, int offs, bool swap) : base(buf, offs, System.BitConverter.IsLittleEndian != swap)
		{
		}

		// A stream over big-endian data.
		internal static InputStream of(byte[] data, int len)
		{
			return new InputStream(new Buffer(data, len), 0, System.BitConverter.IsLittleEndian);
		}

		public void _OB_readEndian()
		{
			little_ = read_boolean();
		}
	}

	public class OutputStream : BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable.OutputStream
	{
		public OutputStream(Buffer buf) : base(buf)
		{
		}

		public void _OB_writeEndian()
		{
			write_boolean(false);
		}
	}
}
