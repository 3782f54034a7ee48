/*
 * Marshals the reply status enum as an unsigned long ordinal and supplies a lazily built enum
 * TypeCode that lists its six labels. read maps the integer back through
 * ReplyStatusType_1_2.from_int and write sends value_Renamed(), so the order of labels in type()
 * has to follow the enum's numbering.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyStatusType_1_2Helper
  {
    private static TypeCode typeCode_;

    public static void insert(Any any, ReplyStatusType_1_2 val)
    {
      OutputStream out_Renamed = any.create_output_stream();
      write(out_Renamed, val);
      any.read_value(out_Renamed.create_input_stream(), type());
    }

    public static ReplyStatusType_1_2 extract(Any any)
    {
      ReplyStatusType_1_2 val;
      // A mismatched TypeCode throws BAD_OPERATION instead of decoding.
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
        // The array index is the ordinal sent in the stream; for example, LOCATION_FORWARD is
        // index 3 and is written as 3.
        string[] _members = new string[6];
        _members[0] = "NO_EXCEPTION";
        _members[1] = "USER_EXCEPTION";
        _members[2] = "SYSTEM_EXCEPTION";
        _members[3] = "LOCATION_FORWARD";
        _members[4] = "LOCATION_FORWARD_PERM";
        _members[5] = "NEEDS_ADDRESSING_MODE";
        typeCode_ = orb.create_enum_tc(id(), "ReplyStatusType_1_2", _members);
      }
      return typeCode_;
    }

    public static string id()
    {
      return "IDL:omg.org/GIOP/ReplyStatusType_1_2:1.0";
    }

    public static ReplyStatusType_1_2 read(InputStream istream)
    {
      return ReplyStatusType_1_2.from_int(istream.read_ulong());
    }

    public static void write(OutputStream ostream, ReplyStatusType_1_2 value_Renamed)
    {
      // Writes only the integer ordinal; the label names exist only in the TypeCode.
      ostream.write_ulong(value_Renamed.value_Renamed());
    }

  }
}
