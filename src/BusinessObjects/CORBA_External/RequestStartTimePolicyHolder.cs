/*
 * Streamable box for one RequestStartTimePolicy reference, used where a CORBA call fills or passes
 * a value through a holder. _read, _write and _type all delegate to RequestStartTimePolicyHelper,
 * so the holder encodes and describes the value exactly as the helper does.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.Messaging;

namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	#region RequestStartTimePolicyHolder Class
	/// <summary>
	/// The following IDL item was translated to C# class BusinessObjects.ThirdParty.OMG.Messaging.RequestStartTimePolicyHolder
	/// <br/>Derived from IDL:omg.org/Messaging/RequestStartTimePolicy:1.0
	/// </summary>
	internal class RequestStartTimePolicyHolder : Streamable
	{
		/// <summary>
		/// Public and may be null; _read replaces it, leaving null when the stream carries a nil
		/// reference.
		/// </summary>
		public RequestStartTimePolicy value_Renamed;
		public RequestStartTimePolicyHolder()
		{
		}
		
		public RequestStartTimePolicyHolder(RequestStartTimePolicy initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(InputStream _in)
		{
			value_Renamed = RequestStartTimePolicyHelper.read(_in);
		}
		
		public void _write(OutputStream out_Renamed)
		{
			// Writes only the reference itself through the helper, with nothing added by the
			// holder.
			RequestStartTimePolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return RequestStartTimePolicyHelper.type();
		}
	} // RequestStartTimePolicyHolder class
	#endregion
}
