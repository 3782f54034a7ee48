/*
 * Streamable holder for a SessionBatch reference. It offers a mutable value_Renamed slot, and
 * SessionBatchHelper does the reading, writing and TypeCode work.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class SessionBatchHolder : Streamable
	{
		public SessionBatch value_Renamed;
		public SessionBatchHolder()
		{
		}
		public SessionBatchHolder(SessionBatch initial)
		{
			value_Renamed = initial;
		}
		public void _read(InputStream in_Renamed)
		{
			// Fills value_Renamed from the stream, replacing whatever it held before.
			value_Renamed = SessionBatchHelper.read(in_Renamed);
		}
		public void _write(OutputStream out_Renamed)
		{
			SessionBatchHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return SessionBatchHelper.type();
		}
	}
}
