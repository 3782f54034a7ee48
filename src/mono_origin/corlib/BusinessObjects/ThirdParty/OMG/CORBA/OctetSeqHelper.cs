namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Helper class for : org.omg.CORBA.OctetSeq
	/// 
	/// </summary>
	/// <version>     1.0
	/// </version>
	/// <seealso>     org.omg.CORBA.OctetSeq
	/// </seealso>
	/// <see>         BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OctetSeqHelper
	{
		
		private static TypeCode typeCode_;
		
		/// <summary>Inserts a value into an Any</summary>
		public static void  insert(Any any, byte[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>Extracts a value from an Any</summary>
		public static byte[] extract(Any any)
		{
			byte[] val;
			if (any.type().equivalent(type()))
			{
				val = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return val;
		}
		
		/// <summary>Returns the TypeCode associated with this type</summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_alias_tc(id(), "OctetSeq", orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_octet)));
			}
			return typeCode_;
		}
		
		/// <summary>Returns the type id associated with this type</summary>
		public static string id()
		{
			return "IDL:omg.org/CORBA/OctetSeq:1.0";
		}
		
		/// <summary>Reads an instance of type OctetSeq from a stream</summary>
		public static byte[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			byte[] result;
			int _len0 = in_Renamed.read_ulong();
			if (_len0 < 0)
				throw new MARSHAL();
			System.IO.MemoryStream buffer = new System.IO.MemoryStream();
			byte[] chunk = new byte[System.Math.Min(_len0, 8192)];
			int remaining = _len0;
			while (remaining > 0)
			{
				int n = System.Math.Min(remaining, chunk.Length);
				in_Renamed.read_octet_array(chunk, 0, n);
				buffer.Write(chunk, 0, n);
				remaining -= n;
			}
			result = buffer.ToArray();
			return result;
		}
		
		/// <summary>Writes an instance of OctetSeq into a stream</summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, byte[] val)
		{
			int _len0Renamed = val.Length;
			out_Renamed.write_ulong(_len0Renamed);
			out_Renamed.write_octet_array(val, 0, _len0Renamed);
		}
	}
}
