/*
 * Holds a GIOP 1.0 reply header: the service contexts, the id of the request being answered and
 * its status, typed with the 1.2 reply status enumeration.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class ReplyHeader_1_0 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public BusinessObjects.ThirdParty.OMG.IOP.ServiceContext[] service_context;
		public int request_id;
		public ReplyStatusType_1_2 reply_status;
		public ReplyHeader_1_0()
		{
		}
		public ReplyHeader_1_0(BusinessObjects.ThirdParty.OMG.IOP.ServiceContext[] service_context, int request_id, ReplyStatusType_1_2 reply_status)
		{
			this.service_context = service_context;
			this.request_id = request_id;
			this.reply_status = reply_status;
		}
	}
}
