/*
 * Converts ReplyHeader_1_2 values to and from CORBA streams and Any containers. write and read
 * handle request_id, reply_status and service_context in that fixed order, and type() describes
 * the same three members in the same order, so all three orders must change together. insert and
 * extract go through an Any's own streams and rely on type() to tag and check the payload.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyHeader_1_2Helper
  {
    /// <summary>
    /// Built on the first call to type() and reused on every later call.
    /// </summary>
    private static TypeCode typeCode_;

    public static void insert(Any any, ReplyHeader_1_2 val)
    {
      OutputStream out_Renamed = any.create_output_stream();
      write(out_Renamed, val);
      // Writing into a scratch stream and reading it back loads the encoded bytes into the Any
      // together with the struct TypeCode.
      any.read_value(out_Renamed.create_input_stream(),type());
    }

    public static ReplyHeader_1_2 extract(Any any)
    {
      ReplyHeader_1_2 val;
      // Only an Any whose TypeCode is equivalent to this struct is decoded; any other content
      // raises BAD_OPERATION instead of misreading its bytes.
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
        StructMember[] _members0 = new StructMember[3];
        _members0[0] = new StructMember();
        _members0[1] = new StructMember();
        _members0[2] = new StructMember();
        _members0[0].name = "request_id";
        _members0[0].type = orb.get_primitive_tc(TCKind.tk_ulong);
        _members0[1].name = "reply_status";
        _members0[1].type = ReplyStatusType_1_2Helper.type();
        _members0[2].name = "service_context";
        _members0[2].type = ServiceContextListHelper.type();
        typeCode_ = orb.create_struct_tc(id(), "ReplyHeader_1_2", _members0);
      }
      return typeCode_;
    }

    public static string id()
    {
      return "IDL:omg.org/GIOP/ReplyHeader_1_2:1.0";
    }

    public static ReplyHeader_1_2 read(InputStream istream)
    {
      ReplyHeader_1_2 value_Renamed = new ReplyHeader_1_2();
      value_Renamed.request_id = istream.read_ulong();
      value_Renamed.reply_status = ReplyStatusType_1_2Helper.read(istream);
      value_Renamed.service_context = ServiceContextListHelper.read(istream);
      return value_Renamed;
    }

    public static void write(OutputStream ostream, ReplyHeader_1_2 value_Renamed)
    {
      ostream.write_ulong(value_Renamed.request_id);
      ReplyStatusType_1_2Helper.write(ostream, value_Renamed.reply_status);
      ServiceContextListHelper.write(ostream, value_Renamed.service_context);
    }

  }
}
