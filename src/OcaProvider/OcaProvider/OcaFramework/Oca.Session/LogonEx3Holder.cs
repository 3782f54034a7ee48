/*
 * Streamable holder for a LogonEx3 reference. It carries the value into and out of a call through
 * value_Renamed, and passes reading, writing and the TypeCode on to LogonEx3Helper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonEx3Holder : Streamable
	{
		internal LogonEx3 value_Renamed;
		public LogonEx3Holder()
		{
		}
		public LogonEx3Holder(LogonEx3 initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// Replaces value_Renamed with the reference read from the stream, which may be null or
			// a new stub.
			value_Renamed = LogonEx3Helper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			LogonEx3Helper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return LogonEx3Helper.type();
		}
	}
}
