/*
 * Plain data for a GIOP 1.2 reply header, with no behaviour of its own; ReplyHeader_1_2Helper
 * reads and writes its three fields in declaration order.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyHeader_1_2:IDLEntity
  {
    public int request_id;
    public ReplyStatusType_1_2 reply_status;
    public ServiceContext[] service_context;

    public ReplyHeader_1_2()
    {
    }
    /// <summary>
    /// Stores the arguments as given, so the service_context array stays shared with the caller
    /// rather than copied.
    /// </summary>
    public ReplyHeader_1_2(int request_id, ReplyStatusType_1_2 reply_status, ServiceContext[] service_context)
    {
      this.request_id = request_id;
      this.reply_status = reply_status;
      this.service_context = service_context;
    }
  }
}
