/*
 * Marshals BatchOutStream, a sequence of BatchOutChunk unions, and builds its type code as an
 * alias of an unbounded sequence of the union type. A sequence is written as a ulong count
 * followed by each chunk in order, and each chunk goes through BatchOutChunkHelper as a tag and
 * then a member. insert and extract pass arrays through an Any in the same way the union helper
 * does.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using Any = BusinessObjects.ThirdParty.OMG.CORBA.Any;
	using BAD_OPERATION = BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
	using ORB = BusinessObjects.ThirdParty.OMG.CORBA.ORB;
	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	/// <summary>
	/// Generated from IDL definition of alias "BatchOutStream"
	/// </summary>

	internal class BatchOutStreamHelper
	{
		private static TypeCode typeCode_ = null;

		public static void insert(Any any, Oca.Session.BatchPackage.BatchOutChunk[] val)
		{
			OutputStream out_ = any.create_output_stream();
			write(out_, val);
			any.read_value(out_.create_input_stream(), type());
		}

		public static Oca.Session.BatchPackage.BatchOutChunk[] extract(Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = Helper.ORBHelper.init();
				// A bound of 0 in create_sequence_tc makes the sequence unbounded; the alias wraps
				// it under this type's ID and name.
				typeCode_ = orb.create_alias_tc(BatchOutStreamHelper.id(), "BatchOutStream", orb.create_sequence_tc(0, Oca.Session.BatchPackage.BatchOutChunkHelper.type()));
			}
			return typeCode_;
		}

		public static System.String id()
		{
			return "IDL:OCA/OCAs/Batch/BatchOutStream:1.0";
		}

		public static Oca.Session.BatchPackage.BatchOutChunk[] read(InputStream in_)
		{
			Oca.Session.BatchPackage.BatchOutChunk[] result;
			// The count comes first and sizes the array; a count of zero yields a zero-length
			// array and no chunk reads.
			int _len0 = in_.read_ulong();
			result = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutChunk[_len0];
			for (int _o1 = 0;_o1 < _len0; ++_o1)
				result[_o1] = Oca.Session.BatchPackage.BatchOutChunkHelper.read(in_);
			return result;
		}

		public static void write(OutputStream out_, Oca.Session.BatchPackage.BatchOutChunk[] s)
		{
			// Example: an array of two chunks writes the count 2, then chunk 0's tag and member,
			// then chunk 1's. A chunk with no branch set makes write throw BAD_OPERATION after the
			// count has already been written.
			out_.write_ulong(s.Length);
			for (int _i0 = 0;_i0 < s.Length; ++_i0)
				Oca.Session.BatchPackage.BatchOutChunkHelper.write(out_, s[_i0]);
		}
	}
}
