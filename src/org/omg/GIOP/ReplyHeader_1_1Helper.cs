/*
 * Treats the 1.1 reply header as an alias of the 1.0 header. Its TypeCode is an alias named
 * ReplyHeader_1_1 that wraps ReplyHeader_1_0Helper.type(), and read and write delegate straight to
 * the 1.0 helper, so the encoded bytes are identical.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyHeader_1_1Helper
  {
    private static TypeCode typeCode_;

    public static void insert(Any any, ReplyHeader_1_0 val)
    {
      OutputStream out_Renamed = any.create_output_stream();
      write(out_Renamed, val);
      any.read_value(out_Renamed.create_input_stream(),type());
    }

    public static ReplyHeader_1_0 extract(Any any)
    {
      ReplyHeader_1_0 val;
      // The comparison is against the alias TypeCode built below, not the bare 1.0 struct
      // TypeCode.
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
        // Building the alias also makes the 1.0 helper build and cache its struct TypeCode.
        typeCode_ = orb.create_alias_tc(id(), "ReplyHeader_1_1", ReplyHeader_1_0Helper.type());
      }
      return typeCode_;
    }

    public static string id()
    {
      return "IDL:omg.org/GIOP/ReplyHeader_1_1:1.0";
    }

    public static ReplyHeader_1_0 read(InputStream istream)
    {
      return ReplyHeader_1_0Helper.read(istream);
    }

    public static void write(OutputStream ostream, ReplyHeader_1_0 value_Renamed)
    {
      ReplyHeader_1_0Helper.write(ostream, value_Renamed);
    }

  }
}
