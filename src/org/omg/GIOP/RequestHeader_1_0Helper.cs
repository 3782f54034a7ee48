/*
 * Marshals RequestHeader_1_0 values to and from CORBA streams and Any containers. read and write
 * walk the six fields in the same order as the struct TypeCode built by type(): service_context,
 * request_id, response_expected, object_key, operation, requesting_principal; changing one order
 * without the others desynchronises the stream. object_key travels as an unsigned long length
 * followed by that many octets, and read_octets decodes it in bounded pieces. insert and extract
 * use type() to tag and check an Any.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class RequestHeader_1_0Helper
  {
    /// <summary>
    /// Cached struct TypeCode, created on the first type() call and reused afterwards.
    /// </summary>
    private static TypeCode typeCode_;

    public static void insert(Any any, RequestHeader_1_0 val)
    {
      OutputStream out_Renamed = any.create_output_stream();
      write(out_Renamed, val);
      any.read_value(out_Renamed.create_input_stream(),type());
    }

    public static RequestHeader_1_0 extract(Any any)
    {
      RequestHeader_1_0 val;
      // Mismatched Any contents raise BAD_OPERATION before any bytes are read.
      if (any.type().equivalent(type()))
      {
        val = read(any.create_input_stream());
      }
      else
        throw new BAD_OPERATION();
      return val;
    }

    public static TypeCode type()
    {
      if (typeCode_ == null)
      {
        ORB orb = ORB.init();
        StructMember[] _members0 = new StructMember[6];
        _members0[0] = new StructMember();
        _members0[1] = new StructMember();
        _members0[2] = new StructMember();
        _members0[3] = new StructMember();
        _members0[4] = new StructMember();
        _members0[5] = new StructMember();
        _members0[0].name = "service_context";
        _members0[0].type = ServiceContextListHelper.type();
        _members0[1].name = "request_id";
        _members0[1].type = orb.get_primitive_tc(TCKind.tk_ulong);
        _members0[2].name = "response_expected";
        _members0[2].type = orb.get_primitive_tc(TCKind.tk_boolean);
        _members0[3].name = "object_key";
        // A bound of 0 makes object_key an unbounded octet sequence.
        _members0[3].type = orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_octet));
        _members0[4].name = "operation";
        _members0[4].type = orb.get_primitive_tc(TCKind.tk_string);
        _members0[5].name = "requesting_principal";
        _members0[5].type = orb.get_primitive_tc(TCKind.tk_Principal);
        typeCode_ = orb.create_struct_tc(id(), "RequestHeader_1_0", _members0);
      }
      return typeCode_;
    }

    public static string id()
    {
      return "IDL:omg.org/GIOP/RequestHeader_1_0:1.0";
    }

    public static RequestHeader_1_0 read(InputStream istream)
    {
      RequestHeader_1_0 value_Renamed = new RequestHeader_1_0();
      value_Renamed.service_context = ServiceContextListHelper.read(istream);
      value_Renamed.request_id = istream.read_ulong();
      value_Renamed.response_expected = istream.read_boolean();
      // The length prefix comes off the stream before the octets, mirroring the two writes in
      // write.
      int _len0 = istream.read_ulong();
      value_Renamed.object_key = read_octets(istream, _len0);
      value_Renamed.operation = istream.read_string();
      value_Renamed.requesting_principal = istream.read_Principal();
      return value_Renamed;
    }

    public static void write(OutputStream ostream, RequestHeader_1_0 value_Renamed)
    {
      ServiceContextListHelper.write(ostream, value_Renamed.service_context);
      ostream.write_ulong(value_Renamed.request_id);
      ostream.write_boolean(value_Renamed.response_expected);
      int _len0 = value_Renamed.object_key.Length;
      // The count is written ahead of the bytes so read knows how many octets follow.
      ostream.write_ulong(_len0);
      ostream.write_octet_array(value_Renamed.object_key, 0, _len0);
      ostream.write_string(value_Renamed.operation);
      ostream.write_Principal(value_Renamed.requesting_principal);
    }

    private static byte[] read_octets(InputStream istream, int length)
    {
      // Negative lengths are rejected with MARSHAL before any allocation.
      if (length < 0)
        throw new MARSHAL();
      const int chunk = 8192;
      // Up to 8192 bytes are read straight into an exactly sized array; a zero length gives an
      // empty array.
      if (length <= chunk)
      {
        byte[] result = new byte[length];
        istream.read_octet_array(result, 0, length);
        return result;
      }
      // Longer payloads are copied 8192 bytes at a time into a growing buffer, so memory is taken
      // as data is read rather than all at once from the prefix. For a length of 20000 the loop
      // reads 8192, 8192 and then 3616 bytes.
      using (System.IO.MemoryStream buffer = new System.IO.MemoryStream())
      {
        byte[] part = new byte[chunk];
        int remaining = length;
        while (remaining > 0)
        {
          int n = Math.Min(chunk, remaining);
          istream.read_octet_array(part, 0, n);
          buffer.Write(part, 0, n);
          remaining -= n;
        }
        return buffer.ToArray();
      }
    }
  }
}
