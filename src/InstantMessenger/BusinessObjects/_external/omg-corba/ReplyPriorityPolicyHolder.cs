/*
 * Mutable container for a ReplyPriorityPolicy reference, so the reference can be carried as a
 * streamable value. Reading, writing and the type code all go through ReplyPriorityPolicyHelper.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
    internal class ReplyPriorityPolicyHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ReplyPriorityPolicy value_Renamed;
		
		public ReplyPriorityPolicyHolder()
		{
		}
		
		public ReplyPriorityPolicyHolder(ReplyPriorityPolicy initial)
		{
			value_Renamed = initial;
		}

		/// <summary>
		/// Replaces whatever value was held before with the reference read from the stream.
		/// </summary>
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = ReplyPriorityPolicyHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ReplyPriorityPolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		    return ReplyPriorityPolicyHelper.type();
		}
	}
}
