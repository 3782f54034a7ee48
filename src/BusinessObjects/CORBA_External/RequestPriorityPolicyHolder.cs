/*
 * Streamable box for one RequestPriorityPolicy reference, for passing a value by holder in CORBA
 * calls. Reading, writing and the reported TypeCode all come from RequestPriorityPolicyHelper, so
 * both encode the value the same way.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.Messaging;

namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	#region RequestPriorityPolicyHolder Class
	/// <summary>
	/// The following IDL item was translated to C# class BusinessObjects.ThirdParty.OMG.Messaging.RequestPriorityPolicyHolder
	/// <br/>Derived from IDL:omg.org/Messaging/RequestPriorityPolicy:1.0
	/// </summary>
	internal class RequestPriorityPolicyHolder : Streamable
	{
		/// <summary>
		/// Public and possibly null; _read replaces it, and a nil reference on the stream leaves it
		/// null.
		/// </summary>
		public RequestPriorityPolicy value_Renamed;
		public RequestPriorityPolicyHolder()
		{
		}
		
		public RequestPriorityPolicyHolder(RequestPriorityPolicy initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(InputStream _in)
		{
			value_Renamed = RequestPriorityPolicyHelper.read(_in);
		}
		
		public void _write(OutputStream out_Renamed)
		{
			// The value is written as an object reference; the holder adds nothing around it.
			RequestPriorityPolicyHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return RequestPriorityPolicyHelper.type();
		}
	} // RequestPriorityPolicyHolder class
	#endregion
}
