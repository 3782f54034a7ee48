using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	/// <summary>
	/// Streamable holder for a SessionEx reference. It delegates marshalling and the TypeCode to
	/// SessionExHelper, and value_Renamed is the slot it reads into and writes from.
	/// </summary>
	internal class SessionExHolder : Streamable
	{
		public SessionEx value_Renamed;
		public SessionExHolder()
		{
		}
		public SessionExHolder(SessionEx initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// The stream's reference, possibly null or a new stub, replaces the current value.
			value_Renamed = SessionExHelper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			SessionExHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return SessionExHelper.type();
		}
	}
}
