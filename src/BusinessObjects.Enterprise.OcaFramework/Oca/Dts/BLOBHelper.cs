/*
 * Marshals a char array as a CORBA sequence of char. write sends a ulong length followed by the
 * chars, and read rebuilds an array of that length. insert and extract move a value into or out of
 * an Any through those same two methods. type() builds the sequence TypeCode once and caches it in
 * typeCode_, and extract compares against it before decoding anything.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class BLOBHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		/// <summary>
		/// An Any holding any other type raises BAD_OPERATION, so a mismatched Any is never decoded
		/// as a char sequence.
		/// </summary>
		public static char[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static System.String id()
		{
			return "IDL:img.galteto.com/OCA/OCAsa/BLOB:1.0";
		}
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, char[] val)
		{
			// The value is written into a stream the Any supplies, then the Any reads it back
			// tagged with type(); for example a 3-char array becomes the length 3 followed by its
			// 3 chars.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static char[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			char[] value_Renamed = null;
			int _len0 = 0;
			// The length prefix alone decides the array size, so a prefix of 0 yields an empty
			// array rather than null.
			_len0 = istream.read_ulong();
			value_Renamed = new char[_len0];
			istream.read_char_array(value_Renamed, 0, _len0);
			return value_Renamed;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				// A bound of 0 declares the sequence unbounded.
				typeCode_ = orb.create_sequence_tc(0, orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_char));
			}
			return typeCode_;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, char[] value_Renamed)
		{
			// value_Renamed must not be null, because reading Length on null throws
			// NullReferenceException.
			int _len0 = value_Renamed.Length;
			ostream.write_ulong(_len0);
			ostream.write_char_array(value_Renamed, 0, _len0);
		}
	}
}
