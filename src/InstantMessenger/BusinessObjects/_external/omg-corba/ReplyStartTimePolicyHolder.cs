/*
 * Keeps one ReplyStartTimePolicy reference that a CORBA stream can fill or emit. Its _read, _write
 * and _type methods hand the actual marshalling and the type code to ReplyStartTimePolicyHelper.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
    internal class ReplyStartTimePolicyHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ReplyStartTimePolicy value_Renamed;
		
		/// <summary>
		/// value_Renamed starts out null until it is assigned or _read fills it.
		/// </summary>
		public ReplyStartTimePolicyHolder()
		{
		}
		
		public ReplyStartTimePolicyHolder(ReplyStartTimePolicy initial)
		{
			value_Renamed = initial;
		}

		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = ReplyStartTimePolicyHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ReplyStartTimePolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		    return ReplyStartTimePolicyHelper.type();
		}
	}
}
