/*
 * Streamable holder for a Logon reference. value_Renamed is the slot that _read fills and _write
 * sends, and both use LogonHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonHolder : Streamable
	{
		public Logon value_Renamed;
		public LogonHolder()
		{
		}
		public LogonHolder(Logon initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// Overwrites any earlier value with the reference read from the stream, which may be
			// null.
			value_Renamed = LogonHelper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			LogonHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return LogonHelper.type();
		}
	}
}
