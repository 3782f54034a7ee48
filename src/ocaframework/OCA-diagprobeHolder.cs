/*
 * Holds one topic_verbosity so it can travel as a CORBA out or inout argument. _read replaces the
 * held value with a newly decoded struct, and _write and _type defer to topic_verbosityHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class topic_verbosityHolder : Streamable
{
	public topic_verbosity value_Renamed;
	public topic_verbosityHolder() {
	}
	public topic_verbosityHolder(topic_verbosity initial) {
		value_Renamed = initial;
	}
	public void _read(InputStream in_Renamed) {
		value_Renamed = topic_verbosityHelper.read(in_Renamed);
	}
	public void _write(OutputStream out_Renamed) {
		topic_verbosityHelper.write(out_Renamed, value_Renamed);
	}
	public TypeCode _type() {
		return topic_verbosityHelper.type();
	}
} // class topic_verbosityHolder

}
