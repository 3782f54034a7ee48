//
// GIOP.LocateRequestHeader_1_0Helper.cs
//

using System;
using System.IO;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Converts LocateRequestHeader_1_0 structs to and from CORBA streams and Any values. Each
	/// struct is encoded as request_id, then a length-prefixed octet sequence holding object_key.
	/// read decodes request_id and the length, then delegates the bytes to readOctets, which copies
	/// them in bounded chunks. write emits the same three parts in the same order. type describes
	/// the struct with an unbounded octet sequence member. insert and extract move values through
	/// an Any, and extract checks TypeCode equivalence first.
	/// </summary>
	internal class LocateRequestHeader_1_0Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, LocateRequestHeader_1_0 val)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		write(out_Renamed, val);
		any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static LocateRequestHeader_1_0 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		if(any.type().equivalent(type()))
		{
		return read(any.create_input_stream());
		}
		else
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
		if(typeCode_ == null)
		{
		BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
		BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] Members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
		Members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[0].name = "request_id";
		Members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
		Members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		Members[1].name = "object_key";
		// In CORBA a sequence bound of 0 means unbounded, so object_key may have any length the
		// encoding can state.
		Members[1].type = orb.create_sequence_tc(0,orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_octet));
		typeCode_ = orb.create_struct_tc(LocateRequestHeader_1_0Helper.id(),"LocateRequestHeader_1_0",Members);
		}
		return typeCode_;
		}
		public static string id()
		{return "IDL:omg.org/GIOP/LocateRequestHeader_1_0:1.0";
		}
		public static LocateRequestHeader_1_0 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		LocateRequestHeader_1_0 _result = new LocateRequestHeader_1_0();
		_result.request_id = in_Renamed.read_ulong();
		// The octet sequence starts with its element count as an unsigned long, read here into an
		// int. readOctets rejects a negative result with MARSHAL.
		int _object_key3 = in_Renamed.read_ulong();
		_result.object_key = readOctets(in_Renamed,_object_key3);
		return _result;
		}
		private static byte[] readOctets(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed, int length)
		{
		// A negative count cannot size an array, so it is rejected before any allocation or read.
		if(length < 0)
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		// The scratch array is at most 8192 bytes, and the MemoryStream grows only as bytes are
		// copied in, so a large declared length is not allocated in full up front. For example,
		// length 20000 reads chunks of 8192, 8192 and 3616 bytes. Length 0 gives a zero-length
		// chunk, skips the loop and returns an empty array.
		byte[] chunk = new byte[Math.Min(length, 8192)];
		MemoryStream buffer = new MemoryStream(chunk.Length);
		int remaining = length;
		while(remaining > 0)
		{
		int n = Math.Min(remaining, chunk.Length);
		in_Renamed.read_octet_array(chunk,0,n);
		buffer.Write(chunk,0,n);
		remaining -= n;
		}
		return buffer.ToArray();
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, LocateRequestHeader_1_0 val)
		{
		out_Renamed.write_ulong(val.request_id);
		// object_key must be non-null, since its Length is read here. The count is written before
		// the bytes so that read can pass it to readOctets.
		int _len3 = val.object_key.Length;
		out_Renamed.write_ulong(_len3);
		out_Renamed.write_octet_array(val.object_key,0,_len3);
		}
		public LocateRequestHeader_1_0Helper()
		{
		}
	}
}
