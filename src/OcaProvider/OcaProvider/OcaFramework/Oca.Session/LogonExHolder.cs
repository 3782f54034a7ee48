/*
 * Streamable holder for a LogonEx reference, used where a call needs a mutable slot. It delegates
 * _read, _write and _type to LogonExHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonExHolder : Streamable
	{
		public LogonEx value_Renamed;
		public LogonExHolder()
		{
		}
		public LogonExHolder(LogonEx initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// The previous value is overwritten, including with null when the stream carries a
			// null reference.
			value_Renamed = LogonExHelper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			LogonExHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return LogonExHelper.type();
		}
	}
}
