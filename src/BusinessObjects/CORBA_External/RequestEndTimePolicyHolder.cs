/*
 * Streamable box holding one RequestEndTimePolicy reference, for calls that fill or pass a value
 * through a holder. _read, _write and _type all go to RequestEndTimePolicyHelper, so the holder
 * uses the helper's stream encoding and TypeCode.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.Messaging;

namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	#region RequestEndTimePolicyHolder Class
	/// <summary>
	/// The following IDL item was translated to C# class BusinessObjects.ThirdParty.OMG.Messaging.RequestEndTimePolicyHolder
	/// <br/>Derived from IDL:omg.org/Messaging/RequestEndTimePolicy:1.0
	/// </summary>
	internal class RequestEndTimePolicyHolder : Streamable
	{
		/// <summary>
		/// May be null; _read overwrites it with whatever the helper reads, including null for a
		/// nil reference.
		/// </summary>
		public RequestEndTimePolicy value_Renamed;
		public RequestEndTimePolicyHolder()
		{
		}
		
		public RequestEndTimePolicyHolder(RequestEndTimePolicy initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(InputStream _in)
		{
			value_Renamed = RequestEndTimePolicyHelper.read(_in);
		}
		
		public void _write(OutputStream out_Renamed)
		{
			// Writes the current value as an object reference, so a null value is sent as whatever
			// write_Object makes of null.
			RequestEndTimePolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return RequestEndTimePolicyHelper.type();
		}
	} // RequestEndTimePolicyHolder class
	#endregion
}
