/*
 * Streamable holder for a Session reference. It exposes value_Renamed as a mutable slot and routes
 * _read, _write and _type through SessionHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class SessionHolder : Streamable
	{
		public Session value_Renamed;
		public SessionHolder()
		{
		}
		public SessionHolder(Session initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// Replaces value_Renamed with the reference read from the stream.
			value_Renamed = SessionHelper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			SessionHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return SessionHelper.type();
		}
	}
}
