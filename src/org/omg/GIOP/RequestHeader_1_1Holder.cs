/*
 * Streamable holder for one RequestHeader_1_1; _read, _write and _type all delegate to
 * RequestHeader_1_1Helper, so the holder only carries the value between calls.
 */
using System;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class RequestHeader_1_1Holder:Streamable
  {
    /// <summary>
    /// Null until set by the constructor or by _read, and written as it stands by _write.
    /// </summary>
    public RequestHeader_1_1 value_Renamed = null;

    public RequestHeader_1_1Holder()
    {
    }

    public RequestHeader_1_1Holder(RequestHeader_1_1 initial)
    {
      value_Renamed = initial;
    }

    public void _read(InputStream istream)
    {
      value_Renamed = RequestHeader_1_1Helper.read(istream);
    }

    public void _write(OutputStream ostream)
    {
      RequestHeader_1_1Helper.write(ostream, value_Renamed);
    }

    public TypeCode _type()
    {
      return RequestHeader_1_1Helper.type();
    }
  }
}
