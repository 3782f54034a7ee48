/*
 * Handles Buffer values as an alias of the octet-sequence type. Reading and writing defer entirely
 * to SeqOctetHelper, so a Buffer has the same wire form as any octet sequence and differs only in
 * the TypeCode carried inside an Any.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session {
	using BusinessObjects.Enterprise.OcaFramework.Helper;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	// Utility methods for 'Buffer'. Creates TypeCode. Converts Any to Native and vice-versa 
	class BufferHelper
	{
		private static TypeCode typeCode_;
		
		internal static void  insert(Any any, byte[] val)
		{
			OutputStream output = any.create_output_stream();
			BufferHelper.write(output, val);
			// Round-trips the bytes through a scratch stream, so the Any holds them tagged with
			// the Buffer alias TypeCode, which extract later checks with equivalent.
			any.read_value(output.create_input_stream(), BufferHelper.type());
		}

		internal static byte[] extract(Any any)
		{
			if (any.type().equivalent(BufferHelper.type()))
				return BufferHelper.read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		internal static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				typeCode_ = orb.create_alias_tc(BufferHelper.id(), "Buffer", SeqOctetHelper.type());
			}
			return typeCode_;
		}
		
		internal static System.String id()
		{
			return "IDL:OCA/OCAs/Buffer:1.0";
		}
		
		internal static byte[] read(InputStream in_Renamed)
		{
			byte[] result = null;
			// Type byte[]
			result = SeqOctetHelper.read(in_Renamed);
			return result;
		}
		
		internal static void  write(OutputStream out_Renamed, byte[] val)
		{
			SeqOctetHelper.write(out_Renamed, val);
		}
	}
}
