/*
 * Streamable holder for one ReplyStatusType_1_2, delegating decoding, encoding and the TypeCode to
 * ReplyStatusType_1_2Helper.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyStatusType_1_2Holder:Streamable
  {
    /// <summary>
    /// Null until set by the constructor or _read; _write hands whatever it holds straight to the
    /// helper.
    /// </summary>
    public ReplyStatusType_1_2 value_Renamed = null;

    public ReplyStatusType_1_2Holder()
    {
    }

    public ReplyStatusType_1_2Holder(ReplyStatusType_1_2 initial)
    {
      value_Renamed = initial;
    }

    public void _read(InputStream istream)
    {
      value_Renamed = ReplyStatusType_1_2Helper.read(istream);
    }

    public void _write(OutputStream ostream)
    {
      ReplyStatusType_1_2Helper.write(ostream, value_Renamed);
    }

    public TypeCode _type()
    {
      return ReplyStatusType_1_2Helper.type();
    }
  }
}
