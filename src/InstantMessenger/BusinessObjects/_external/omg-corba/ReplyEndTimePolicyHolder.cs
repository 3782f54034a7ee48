/*
 * Holds one ReplyEndTimePolicy reference that can be filled from or written to a CORBA stream.
 * _read and _write pass the marshalling to ReplyEndTimePolicyHelper, and _type returns that
 * helper's type code.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
    internal class ReplyEndTimePolicyHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ReplyEndTimePolicy value_Renamed;
		
		/// <summary>
		/// value_Renamed stays null until it is assigned or _read runs.
		/// </summary>
		public ReplyEndTimePolicyHolder()
		{
		}
		
		public ReplyEndTimePolicyHolder(ReplyEndTimePolicy initial)
		{
			value_Renamed = initial;
		}

		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = ReplyEndTimePolicyHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ReplyEndTimePolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		    return ReplyEndTimePolicyHelper.type();
		}
	}
}
