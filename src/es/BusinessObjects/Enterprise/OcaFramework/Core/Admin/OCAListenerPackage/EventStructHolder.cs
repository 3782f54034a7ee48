using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage
{
	/// <summary>
	/// Holder class for : EventStruct
	/// </summary>
    internal class EventStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal EventStruct value
		/// </summary>
		public EventStruct value_Renamed;

		/// <summary>
		/// Default constructor for EventStruct
		/// </summary>
		public EventStructHolder()
		{
		}

		/// <summary>
		/// Constructor for EventStruct with initialization
        /// </summary>
		public EventStructHolder(EventStruct initial)
		{
			// The holder keeps the value it is given and stays unset when built with the default
			// constructor.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read EventStruct from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites whatever the holder held before. This is how an out or inout parameter
			// receives its result after a call.
			value_Renamed = EventStructHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write EventStruct into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Encoding is left entirely to EventStructHelper, so the holder and the helper always
			// share one wire format.
			EventStructHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the EventStruct TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return EventStructHelper.type();
		}
	}
}
