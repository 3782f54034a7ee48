/*
 * Wraps one ReplyHeader_1_0 in a mutable, streamable holder: _read replaces value_Renamed with a
 * header decoded by ReplyHeader_1_0Helper, _write encodes the current value through the same
 * helper, and _type reports that helper's TypeCode.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyHeader_1_0Holder:Streamable
  {
    /// <summary>
    /// Null until the constructor argument or _read fills it; _write passes whatever it holds
    /// straight to the helper.
    /// </summary>
    public ReplyHeader_1_0 value_Renamed = null;

    public ReplyHeader_1_0Holder()
    {
    }

    public ReplyHeader_1_0Holder(ReplyHeader_1_0 initial)
    {
      value_Renamed = initial;
    }

    public void _read(InputStream istream)
    {
      value_Renamed = ReplyHeader_1_0Helper.read(istream);
    }

    public void _write(OutputStream ostream)
    {
      ReplyHeader_1_0Helper.write(ostream, value_Renamed);
    }

    public TypeCode _type()
    {
      return ReplyHeader_1_0Helper.type();
    }
  }
}
