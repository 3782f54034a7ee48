/*
 * Plain data for a GIOP 1.2 request header: request id, one byte of response flags, reserved
 * bytes, the target address, operation name and service contexts.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class RequestHeader_1_2:IDLEntity
  {
    public int request_id;
    public byte response_flags;
    public byte[] reserved;
    public TargetAddress target;
    public string operation;
    public ServiceContext[] service_context;

    public RequestHeader_1_2()
    {
    } // ctor

    /// <summary>
    /// Assigns each argument directly, so reserved and service_context remain the caller's arrays
    /// rather than copies.
    /// </summary>
    public RequestHeader_1_2(int request_id, byte response_flags, byte[] reserved, TargetAddress target, string operation, ServiceContext[] service_context)
    {
      this.request_id = request_id;
      this.response_flags = response_flags;
      this.reserved = reserved;
      this.target = target;
      this.operation = operation;
      this.service_context = service_context;
    } // ctor
  }
}
