/*
 * CORBA user exception carrying an error code, a sequence of message_union entries, a details
 * string and an Any with supplementary information. Every constructor passes the repository id
 * from oca_abuseHelper to the base class, and the variant that takes a reason appends a space and
 * that text to the id.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	public class oca_abuse : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public short errCode;
		public message_union[] messages;
		public string details;
		public BusinessObjects.ThirdParty.OMG.CORBA.Any supplErrInfo;
		public oca_abuse():base(oca_abuseHelper.id())
		{
		}
		
		public oca_abuse(short errCode, message_union[] messages, string details, BusinessObjects.ThirdParty.OMG.CORBA.Any supplErrInfo):base(oca_abuseHelper.id())
		{
			this.errCode = errCode;
			this.messages = messages;
			this.details = details;
			this.supplErrInfo = supplErrInfo;
		}

		public oca_abuse(string _reason, short errCode, message_union[] messages, string details, BusinessObjects.ThirdParty.OMG.CORBA.Any supplErrInfo)
            : base((oca_abuseHelper.id() + " " + _reason))
		{
			this.errCode = errCode;
			this.messages = messages;
			this.details = details;
			this.supplErrInfo = supplErrInfo;
		}
	}
}
